/*
 * Activates one of four cars in Start to match "arabaacilis". It switches none of them off, and
 * any value outside 1 to 4 activates none.
 */
using UnityEngine;

public class arabaac : MonoBehaviour {
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	
	void Start () {
		if(PlayerPrefs.GetInt("arabaacilis")==1){Car1.SetActive(true);}
		if(PlayerPrefs.GetInt("arabaacilis")==2){Car2.SetActive(true);}
		if(PlayerPrefs.GetInt("arabaacilis")==3){Car3.SetActive(true);}
		if(PlayerPrefs.GetInt("arabaacilis")==4){Car4.SetActive(true);}
	}
	
	
	
	void Update () {

		
	}
}
