/*
 * Sizes the loading label, resets timeScale to 1 so the scaled four-second wait can finish, then
 * loads the Menu scene.
 */
using UnityEngine;
using System.Collections;

public class loadingyazi : MonoBehaviour {

	IEnumerator Start () 
	{
		Time.timeScale=1;
		guiText.fontSize=Screen.width/30;
		guiText.pixelOffset=new Vector2(-Screen.width/17.647f,-Screen.height/3.6f);
		yield return new WaitForSeconds (4);
		Application.LoadLevel("Menu");
	}
	
	
	void Update () {
	
	}
}
