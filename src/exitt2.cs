/*
 * Same quit button as exitt, but narrower and placed further down the screen.
 */
using UnityEngine;

public class exitt2 : MonoBehaviour {
	public virtual void Start () {
		// Integer division here truncates; -width/12 centres the width/6-wide button.
		guiTexture.pixelInset = new Rect (-Screen.width / 12, -(Screen.height / 2.666f), Screen.width / 6, Screen.height / 12);
	}

	public virtual void OnMouseDown () {
		guiTexture.color = new Color32 (79, 79, 79, 128);
	}

	public virtual void OnMouseUp () {
		Application.Quit ();
	}
}
