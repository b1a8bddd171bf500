/*
 * Makes this object one exclusive toggle in the action button bar. A full click plays the sound
 * when enabled. It then either releases this button or presses it and releases the seven other
 * named buttons. In Level4 a press also reparents HinweisBtn.
 */
using UnityEngine;

public class ExplodeAction : MonoBehaviour {

	/// <summary>
	/// Cleared by OnMouseExit, so dragging off the button before release cancels the click.
	/// </summary>
	private bool wasClicked = false;
	public bool btnActivated = false;

	void OnMouseDown(){
		
		wasClicked = true;
	}

	void OnMouseUp(){
		if (wasClicked) {
			if (PlayerPrefs.GetInt ("SoundAnAus") == 1) {
				GetComponent<AudioSource> ().Play ();
			}
			//Deactivate button if pressed again 
			if (btnActivated == true) {
				btnActivated = false;
				gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
			}
			//Every other time, press button
			else {
				GameObject.Find ("DigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("KletterActionBtn").SendMessage ("setBtnActivated", false);
				// Find returns null for an absent name, so every listed button must be in the
				// scene.
				GameObject.Find ("StopActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("vDigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("FliegenActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("HackerActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("BuilderActionBtn").SendMessage ("setBtnActivated", false);
				btnActivated = true;
				gameObject.GetComponent<Animator> ().SetBool ("pressed", true);

				// In Level4, while HowtoPfeil exists, HinweisBtn becomes its child and follows its
				// transform.
				if (Application.loadedLevelName == "Level4" && GameObject.Find ("HowtoPfeil") != null) {
					GameObject.Find ("HinweisBtn").transform.parent = GameObject.Find ("HowtoPfeil").transform;
				}
			}
		}
	}

	void setBtnActivated(bool val){
		btnActivated = val;
		gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
	}

	void OnMouseExit(){
		wasClicked = false;
	}
}
