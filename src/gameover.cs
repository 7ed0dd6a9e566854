/*
 * Scales and places the game-over label relative to the screen.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	
	void Start () 
	{
		guiText.fontSize=Screen.width/24;
		guiText.pixelOffset=new Vector2((-Screen.width/12),Screen.height/3.272f);
	}
	
	void Update ()
	{
	
	}
}
