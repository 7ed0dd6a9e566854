/*
 * Scales the label's font and offset to the screen once.
 */
using UnityEngine;

public class HighScoreLabel : MonoBehaviour {

	void Start () 
	{
		guiText.fontSize=(int)(Screen.width/37.5f);
		guiText.pixelOffset=new Vector2(0,-Screen.height/8);
	}
	
	
	void Update () {
	
	}
}
