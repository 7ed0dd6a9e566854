/*
 * Spawns the prefab here after each random countdown of 2 to 7 seconds.
 */
using UnityEngine;

public class arabayap4 : MonoBehaviour {
	
	public float sure1;
	public GameObject araba1;

	
	void Start () {
		sure1=Random.Range(2,8);
	}
	
	
	void Update () {
		if (sure1>0)sure1 -=Time.deltaTime;
		// Clamping to exactly 0 lets the equality test fire.
		if(sure1<=0)sure1=0;
		if(sure1==0)
		{
			Instantiate(araba1,transform.position,Quaternion.identity);
			sure1=Random.Range(2,8);
		}
	}
}
