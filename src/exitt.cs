/*
 * A GUI texture button sized from the screen dimensions; it greys when pressed and quits the
 * application on release.
 */
using UnityEngine;

public class exitt : MonoBehaviour {
	public virtual void Start () {
		// The x offset is half the width, centring the button horizontally.
		guiTexture.pixelInset = new Rect (-Screen.width / 9.23f, -(Screen.height / 3.272f), Screen.width / 4.615f, Screen.height / 12);
	}

	public virtual void OnMouseDown () {
		guiTexture.color = new Color32 (79, 79, 79, 128);
	}

	public virtual void OnMouseUp () {
		Application.Quit ();
	}
}
