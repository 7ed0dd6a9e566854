/*
 * Moves the object forward at one of four speeds (10, 17, 25 or 35 units per second) and destroys
 * it on touching "Plane".
 */
using UnityEngine;

public class Arabahız : MonoBehaviour {
	
public float sure1;
	
	void Start ()
	{
		// The integer Range excludes its max, giving 1 to 4.
		sure1=Random.Range(1,5);
	}

	void Update ()
	{
		if(sure1==1)transform.Translate(0,0,10*Time.deltaTime);
		if(sure1==2)transform.Translate(0,0,17*Time.deltaTime);
		if(sure1==3)transform.Translate(0,0,25*Time.deltaTime);
		if(sure1==4)transform.Translate(0,0,35*Time.deltaTime);
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.name=="Plane")Destroy(gameObject);
	}
}
