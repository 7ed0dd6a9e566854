/*
 * Darkens when pressed and loads the Menu scene on release. Start sizes it relative to the screen.
 */
using UnityEngine;

public class menu : MonoBehaviour {


	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/9.23f,-Screen.height/12,Screen.width/4.615f,Screen.height/12);
	}
	
	
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		guiTexture.color= new Color32(79,79,79,128);
	}
	
	void OnMouseUp()
	{
		Application.LoadLevel("Menu");
	}
}
