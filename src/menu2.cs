/*
 * Darkens when pressed and loads the Menu scene on release. Start sizes it relative to the screen.
 */
using UnityEngine;

public class menu2 : MonoBehaviour {

	
	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/2.4f,-Screen.height/2.4f,Screen.width/6,Screen.height/12);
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
