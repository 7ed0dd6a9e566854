/*
 * Right arrow for car selection. Each release moves "arabaacilis" up by one, from 1 to 4 and never
 * past 4, and ARABALAR shows the matching car. Update dims the arrow while the last car is
 * selected.
 */
using UnityEngine;

public class sagcevir : MonoBehaviour {

	
	void Start () {
		guiTexture.pixelInset=new Rect (Screen.width/4.081f,-Screen.height/7.5f,Screen.width/10,Screen.height/3.6f);
	}
	
	
	void Update () {
	if(PlayerPrefs.GetInt("arabaacilis")==4){guiTexture.color= new Color32(60,60,60,128);}
		else{guiTexture.color= new Color32(128,128,128,128);}
	}
	
	void OnMouseUp()
	{
		if(PlayerPrefs.GetInt("arabaacilis")==1)
		{
			PlayerPrefs.SetInt("arabaacilis",2);
		}
		
		else if(PlayerPrefs.GetInt("arabaacilis")==2)
		{
			PlayerPrefs.SetInt("arabaacilis",3);
		}
		
		else if(PlayerPrefs.GetInt("arabaacilis")==3)
		{
			PlayerPrefs.SetInt("arabaacilis",4);
		}
	}
}
