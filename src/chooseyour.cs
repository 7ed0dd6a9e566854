/*
 * Sets font to width/20, e.g. 40 on an 800-pixel screen.
 */
using UnityEngine;

public class chooseyour : MonoBehaviour {

	
	void Start () {
		guiText.fontSize=Screen.width/20;
		guiText.pixelOffset=new Vector2(0,Screen.height/2.482f);
	}
	
	
	void Update () {
	
	}
}
