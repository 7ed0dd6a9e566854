/*
 * Sizes its texture to about 0.3 by 0.5 of the screen, centered.
 */
using UnityEngine;

public class SectionPanelFour : MonoBehaviour {

	
	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/6.666f,-Screen.height/4,Screen.width/3.333f,Screen.height/2);
	}
	
	
	void Update () {
	
	}
}
