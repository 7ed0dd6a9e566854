/*
 * Sizes and places the title texture relative to the screen once.
 */
using UnityEngine;

public class baslik : MonoBehaviour {

	
	void Start () 
	{
		guiTexture.pixelInset=new Rect (-Screen.width/3.243f,Screen.height/7.2f,Screen.width/1.666f,Screen.height/5.538f);
	}
	
	
	void Update () {
	
	}
}
