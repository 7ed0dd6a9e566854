/*
 * Sets kontrol's geri flag, which lowers speed, while a touch rests still on this button. When any
 * touch ends, even one off the button, it clears the flag and restores the lighter tint.
 */
using UnityEngine;

public class geri : MonoBehaviour {
	public GameObject car1;
	public GUITexture buton;
	void Start ()
	{
		guiTexture.pixelInset=new Rect (-Screen.width/2.4f,-Screen.height/2,Screen.width/6,Screen.height/3.6f);
		
	}
	
	void Update ()
	{
		
		foreach (Touch touch in Input.touches)
		
		{
			if(touch.phase==TouchPhase.Stationary && buton.HitTest(touch.position))
			{
				car1.GetComponent<kontrol>().geri=true;
				guiTexture.color= new Color32(80,80,80,128);
			}
			
			else if(touch.phase==TouchPhase.Ended)
			{
				car1.GetComponent<kontrol>().geri=false;
				guiTexture.color= new Color32(135,135,135,128);
			}
		}
	}
}
