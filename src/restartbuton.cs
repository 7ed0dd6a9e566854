/*
 * Darkens when pressed and reloads the current scene on release. kontrol's Awake then sets
 * timeScale back to 1.
 */
using UnityEngine;

public class restartbuton : MonoBehaviour {

	
	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/9.23f,Screen.height/18,Screen.width/4.615f,Screen.height/12);
	}
	
	
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		guiTexture.color= new Color32(79,79,79,128);
	}
	
	void OnMouseUp()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
