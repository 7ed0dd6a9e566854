/*
 * Shows exactly one of four car objects, chosen by the saved "arabaacilis" value. Start first
 * replaces any value outside 1 to 4 with 1, including the 0 that PlayerPrefs returns for a missing
 * key. Update then re-reads the value every frame, so a change made by the selection arrow shows
 * at once.
 */
using UnityEngine;

public class ARABALAR : MonoBehaviour {
	
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	
	void Start () {
		if(PlayerPrefs.GetInt("arabaacilis")!=1&&
		   PlayerPrefs.GetInt("arabaacilis")!=2&&
		   PlayerPrefs.GetInt("arabaacilis")!=3&&
		   PlayerPrefs.GetInt("arabaacilis")!=4)
		{
			PlayerPrefs.SetInt("arabaacilis",1);
		}
	}
	
	
	
	void Update () {
		// The branches exclude each other, so a value of 1 to 4 leaves exactly one car visible
		// each frame.
		if(PlayerPrefs.GetInt("arabaacilis")==1)
		{
			Car1.SetActive(true);
			Car2.SetActive(false);
			Car3.SetActive(false);
			Car4.SetActive(false);
		}
		 
		if(PlayerPrefs.GetInt("arabaacilis")==2)
		{
			Car1.SetActive(false);
			Car2.SetActive(true);
			Car3.SetActive(false);
			Car4.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("arabaacilis")==3)
		{
			Car1.SetActive(false);
			Car2.SetActive(false);
			Car3.SetActive(true);
			Car4.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("arabaacilis")==4)
		{
			Car1.SetActive(false);
			Car2.SetActive(false);
			Car3.SetActive(false);
			Car4.SetActive(true);
		}
	}
}
