/*
 * Sizes and places its texture as fractions of the screen once.
 */
using UnityEngine;

public class ShadowOverlay : MonoBehaviour {

	
	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/12.244f,-Screen.height/2.647f,Screen.width/6,Screen.height/7.2f);
	}
	
	
	void Update () {
	
	}
}
