/*
 * Drives the player car and the camera forward at a speed set by the ileri and geri flags, which
 * the touch buttons change. The accelerometer steers the car sideways within fixed x bounds. Score
 * and best score build from the speed. Touching an oncoming car freezes time and swaps the driving
 * controls for the game-over screen.
 */
using UnityEngine;

public class kontrol : MonoBehaviour
{
	public GameObject kamera;
	public float startspeed;
	public bool ileri;
	public bool geri;
	public GameObject score;
	public float score1;
	public int score1int;
	public GameObject gameover;
	public GameObject menu;
	public GameObject restart;
	public GameObject exit;
	public GameObject siyahgolgegenis;
	public GameObject ileri1;
	public GameObject geri1;
	public GameObject pause;
	
	

	void Awake ()
	{
		// Restart reloads the scene while timeScale may still be 0, so it is reset here before
		// anything moves.
		Time.timeScale=1;
	}
	void Start () 
	{
		ileri=false;
		geri=false;
		score1=0;
	}
	
	
	void Update ()
	{
		// Saves last frame's score, since score1int is only updated further down.
		if(PlayerPrefs.GetInt("HG")<=score1int)
		{
			PlayerPrefs.SetInt("HG",score1int);
		}
		
		// Tilt is skipped while time is frozen. The forward moves need no check because deltaTime
		// is then 0.
		if(Time.timeScale==1)transform.Translate(Input.acceleration.x,0,0);
		// The division by 5 keeps travel well below the score rate: at the 200 floor, the car
		// moves 40 units per second while score rises 200.
		transform.Translate(0,0,startspeed*Time.deltaTime/5);
		kamera.transform.Translate(0,0,startspeed*Time.deltaTime/5);
		
		
		score1+=startspeed*Time.deltaTime;
		score1int=(int)score1;
		
		if(ileri==true)startspeed+=Time.deltaTime*100;
		if(geri==true)startspeed-=Time.deltaTime*100;
		// With neither button held, speed falls 10 per second toward the 200 floor.
		if(ileri==false&&geri==false)startspeed-=Time.deltaTime*10;
		
		// Speed is clamped to 200 to 700 after this frame's pedal change.
		if(startspeed<=200)startspeed=200;
		if(startspeed>=700)startspeed=700;
		
		// These two checks hold the car's x between -13.5 and 13.2.
		if(transform.position.x<=-13.5f)
		{
			Vector3 position=transform.position;
			position.x=-13.5f;
			transform.position=position;
		}
		
		if(transform.position.x>=13.2f)
		{
			Vector3 position=transform.position;
			position.x=13.2f;
			transform.position=position;
		}
		
		score.guiText.text=score1int+" ";
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="gelenaraba" || col.gameObject.name=="gelenaraba(Clone)")
		{
			Time.timeScale=0;
			gameover.gameObject.SetActive(true);
			this.menu.gameObject.SetActive(true);
			restart.gameObject.SetActive(true);
			exit.gameObject.SetActive(true);
			siyahgolgegenis.gameObject.SetActive(true);
			ileri1.gameObject.SetActive(false);
			geri1.gameObject.SetActive(false);
			pause.gameObject.SetActive(false);
		}
	}
}
