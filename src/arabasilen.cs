/*
 * Destroys spawned oncoming cars on contact. Eight seconds after Start begins, it also destroys
 * any "Place" object it touches.
 */
using UnityEngine;
using System.Collections;

public class arabasilen : MonoBehaviour {
	
	public bool evsilen;
	
	IEnumerator Start ()
	{
		evsilen=false;
		yield return new WaitForSeconds(8);
		evsilen=true;
	}
	
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="gelenaraba(Clone)")Destroy(other.gameObject);
		if(other.gameObject.name=="Place" && evsilen==true)Destroy(other.gameObject);
	}
}
