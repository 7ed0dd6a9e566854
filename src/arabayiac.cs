/*
 * Activates one of six car objects in Start according to the saved "ilkcikanaraba" value. Any
 * value outside 1 to 6, including the 0 returned for a missing key, leaves all six unchanged.
 * Calling .gameObject on a GameObject returns that same object.
 */
using UnityEngine;

public class arabayiac : MonoBehaviour {

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;
	
	void Start () {
		if(PlayerPrefs.GetInt("ilkcikanaraba")==1){Car1.gameObject.SetActive(true);}
		if(PlayerPrefs.GetInt("ilkcikanaraba")==2){Car2.gameObject.SetActive(true);}
		if(PlayerPrefs.GetInt("ilkcikanaraba")==3){Car3.gameObject.SetActive(true);}
		if(PlayerPrefs.GetInt("ilkcikanaraba")==4){Car4.gameObject.SetActive(true);}
		if(PlayerPrefs.GetInt("ilkcikanaraba")==5){Car5.gameObject.SetActive(true);}
		if(PlayerPrefs.GetInt("ilkcikanaraba")==6){Car6.gameObject.SetActive(true);}
	}
	
	
	
	void Update () {
		
		
	}
}
