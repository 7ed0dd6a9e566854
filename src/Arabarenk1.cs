/*
 * Gives the object one of six colors, picked at random in Start and reapplied every frame.
 */
using UnityEngine;

public class Arabarenk1 : MonoBehaviour {
public  int arabano1;

	void Start ()
	{
		// The integer Range excludes 7, so this yields 1 to 6, one value per color branch.
		arabano1=Random.Range(1,7);
	}

	void Update () 
	{
	if(arabano1==1)gameObject.renderer.material.color = new Color32 (255, 255, 255, 255);	
    else if(arabano1==2)gameObject.renderer.material.color = new Color32 (255, 0, 0, 255);
    else if(arabano1==3)gameObject.renderer.material.color = new Color32 (0, 149, 255, 255);
	else if(arabano1==4)gameObject.renderer.material.color = new Color32 (255, 164, 0, 255);
	else if(arabano1==5)gameObject.renderer.material.color = new Color32 (157, 255, 0, 255);
	else if(arabano1==6)gameObject.renderer.material.color = new Color32 (233, 255, 92, 255);
	}
}
