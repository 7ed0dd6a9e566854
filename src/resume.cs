/*
 * Resume button. On release it sets time back to 1, shows the pause button and both speed buttons,
 * hides the menu, restart, exit and overlay, and deactivates itself. This undoes pause's release
 * steps one by one.
 */
using UnityEngine;

public class resume : MonoBehaviour {

public GameObject pausebagla;
public GameObject menu;
public GameObject restart;
public GameObject exit;
public GameObject siyahgolgegenis;
public GameObject ileri;
public GameObject geri;
	
	
	void Start () {
	guiTexture.pixelInset=new Rect (-Screen.width/9.23f,Screen.height/3.6f,Screen.width/4.615f,Screen.height/12);
	}
	
	
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		guiTexture.color= new Color32(79,79,79,128);
	}
	
	void OnMouseUp()
	{
		// This must come first, since kontrol skips tilt steering whenever timeScale is not 1.
		Time.timeScale=1;
		guiTexture.color= new Color32(128,128,128,128);
		pausebagla.gameObject.SetActive(true);
		this.menu.gameObject.SetActive(false);
		restart.gameObject.SetActive(false);
		exit.gameObject.SetActive(false);
		this.siyahgolgegenis.gameObject.SetActive(false);
		this.ileri.gameObject.SetActive(true);
		this.geri.gameObject.SetActive(true);
		gameObject.SetActive(false);
	}
}
