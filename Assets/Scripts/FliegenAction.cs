/*
 * Makes this object a toggle in the exclusive set of action buttons. Releasing a click plays its
 * sound when enabled, then unpresses this button or presses it and sends setBtnActivated(false) to
 * the seven other buttons. In Level6 it reparents HinweisBtn.
 */
using UnityEngine;

public class FliegenAction : MonoBehaviour {

	private bool wasClicked = false;
	public bool btnActivated = false;

	void OnMouseDown(){
		
		wasClicked = true;
	}

	void OnMouseUp(){
		if (wasClicked) {
			// Sound plays only when the stored setting is exactly 1, and a missing key reads as 0.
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
				GameObject.Find ("StopActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("ExplodeActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("vDigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("KletterActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("HackerActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("BuilderActionBtn").SendMessage ("setBtnActivated", false);
				// Other buttons call this class's setBtnActivated to clear the flag and the
				// "pressed" animation.
				btnActivated = true;
				gameObject.GetComponent<Animator> ().SetBool ("pressed", true);

				// In Level6, while HinweisBtn still exists, it is reparented under HowtoPfeil2 so
				// it moves with that object.
				if (Application.loadedLevelName == "Level6" && GameObject.Find ("HinweisBtn") != null) {
					GameObject.Find ("HinweisBtn").transform.parent = GameObject.Find ("HowtoPfeil2").transform;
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
