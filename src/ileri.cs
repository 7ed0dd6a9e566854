/*
 * Sets kontrol's ileri flag, which raises speed, while a touch rests still on this button. When
 * any touch ends, even one off the button, it clears the flag and restores the lighter tint.
 */
using UnityEngine;

public class ileri : MonoBehaviour {
	public GameObject car1;
	public GUITexture buton;
	void Start ()
	{
		guiTexture.pixelInset=new Rect (Screen.width/4,-Screen.height/2.057f,Screen.width/6,Screen.height/3.6f);
		
	}
	
	void Update ()
	{
		
		foreach (Touch touch in Input.touches)
		
		{
			if(touch.phase==TouchPhase.Stationary && buton.HitTest(touch.position))
			{
				car1.GetComponent<kontrol>().ileri=true;
				guiTexture.color= new Color32(80,80,80,128);
			}
			
			else if(touch.phase==TouchPhase.Ended)
			{
				car1.GetComponent<kontrol>().ileri=false;
				guiTexture.color= new Color32(135,135,135,128);
			}
		}
	}
}
