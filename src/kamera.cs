/*
 * Adds startspeed points per second to score1 and shows the whole part on the score label. It
 * saves that part as "HG" whenever it reaches the stored best.
 */
using UnityEngine;

public class kamera : MonoBehaviour {
	
	public float startspeed;
	public bool ileri;
	public bool geri;
	public GameObject score;
	public float score1;
	public int score1int;
	
	
	
	
	
	
	void Start () {
		ileri=false;
		geri=false;
		score1=0;
	}
	
	void Update ()
	{
		score1+=startspeed*Time.deltaTime;
		score1int=(int)score1;
		score.guiText.text=score1int+" ";
		
		if(score1int>=PlayerPrefs.GetInt("HG"))
		{
		PlayerPrefs.SetInt("HG",score1int);
		}
	}
}
