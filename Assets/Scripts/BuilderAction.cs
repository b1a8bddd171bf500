/*
 * Makes this object one toggle among the level's action buttons. A completed click plays a sound
 * when enabled, then either releases this button or presses it and tells the seven other named
 * buttons to release through SendMessage("setBtnActivated").
 */
using UnityEngine;

public class BuilderAction : MonoBehaviour {

	/// <summary>
	/// Set on press and cleared on exit, so a release only acts if the pointer stayed on the
	/// button.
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
				// Each named button must exist in the scene, because Find returns null and the
				// call would then throw.
				GameObject.Find ("DigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("StopActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("ExplodeActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("vDigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("FliegenActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("HackerActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("KletterActionBtn").SendMessage ("setBtnActivated", false);
				btnActivated = true;
				gameObject.GetComponent<Animator> ().SetBool ("pressed", true);

				if (Application.loadedLevelName == "Level8" && GameObject.Find ("HowtoPfeil") != null) {
					GameObject.Find ("HinweisBtn").transform.parent = GameObject.Find ("HowtoPfeil").transform;
				}
			}
		}
	}

	/// <summary>
	/// Called by other buttons; the animation always shows released, whatever val is.
	/// </summary>
	void setBtnActivated(bool val){
		btnActivated = val;
		gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
	}
		
	void OnMouseExit(){
		wasClicked = false;
	}
}
