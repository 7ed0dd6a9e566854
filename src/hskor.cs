/*
 * Sizes its label, then shows the saved "HG" best every frame.
 */
using UnityEngine;

public class hskor : MonoBehaviour {

void Start ()
{
	guiText.fontSize=(int)(Screen.width/37.5f);
	guiText.pixelOffset=new Vector2(0,-Screen.height/5.142f);
}
	
void Update () 
{
	guiText.text=PlayerPrefs.GetInt("HG")+" ";
}
}
