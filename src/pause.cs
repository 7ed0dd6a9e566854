/*
 * Pause button. On release it freezes time, shows the resume, menu, restart and exit controls and
 * the dark overlay, hides both speed buttons and deactivates itself. resume undoes each of these
 * steps, so the two lists must stay matched.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	
	public GameObject resumebagla;
	public GameObject menu;
	public GameObject restart;
	public GameObject exit;
	public GameObject siyahgolgegenis;
	public GameObject ileri;
	public GameObject geri;
	
	void Start ()
	{
		guiTexture.pixelInset=new Rect (Screen.width/2.448f,Screen.height/2.769f,Screen.width/15,Screen.height/9);
	}
	
	
	
	
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		guiTexture.color= new Color32(79,79,79,128);
	}
	
	void OnMouseUp()
	{
		// A timeScale of 0 stops kontrol's tilt steering and forward motion.
		Time.timeScale=0;
		guiTexture.color= new Color32(128,128,128,128);
		resumebagla.gameObject.SetActive(true);
		this.menu.gameObject.SetActive(true);
		restart.gameObject.SetActive(true);
		exit.gameObject.SetActive(true);
		this.siyahgolgegenis.gameObject.SetActive(true);
		this.ileri.gameObject.SetActive(false);
		this.geri.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
}
