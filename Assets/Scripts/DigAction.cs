/*
 * Makes this object a toggle among the action buttons. Pressing it releases the seven other named
 * buttons, and releasing it again clears its own pressed state. In Level1 it also advances the
 * on-screen explanation: a pressed dig button swaps the current explanation object for the
 * Erklaerung2 prefab.
 */
using UnityEngine;

public class DigAction : MonoBehaviour {

	private bool wasClicked = false;
	public bool btnActivated = false;

	public GameObject Erklaerung2;

	void OnMouseDown(){
		
		// The release only acts if the pointer stays over the button until then, because
		// OnMouseExit clears this flag.
		wasClicked = true;
	}

	void OnMouseUp(){
		if (wasClicked) {
			
			// PlayerPrefs.GetInt returns 0 for a missing key, so sound stays off until
			// "SoundAnAus" is set to 1.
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
				GameObject.Find ("StopActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("KletterActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("ExplodeActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("vDigActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("FliegenActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("HackerActionBtn").SendMessage ("setBtnActivated", false);
				GameObject.Find ("BuilderActionBtn").SendMessage ("setBtnActivated", false);
				btnActivated = true;
				gameObject.GetComponent<Animator> ().SetBool ("pressed", true);

				// Runs only in Level1 while HowtoPfeil exists. HinweisBtn is reparented under that
				// arrow so it moves with it.
				if (Application.loadedLevelName == "Level1" && GameObject.Find ("HowtoPfeil") != null) {
					GameObject.Find ("HinweisBtn").transform.parent = GameObject.Find ("HowtoPfeil").transform;
					// "(Clone)" is the suffix Unity gives to instantiated copies. Either
					// explanation is destroyed and Erklaerung2 is spawned in its place.
					if (GameObject.Find ("ErklaerungI(Clone)") != null) {
						Destroy (GameObject.Find ("ErklaerungI(Clone)"));
						Instantiate (Erklaerung2);
					}
					if (GameObject.Find ("Erklaerung(Clone)") != null) {
						// Records on the LevelController of the main camera that the button was
						// pressed during this explanation.
						Camera.main.GetComponent<LevelController> ().schonGedrueckt = true;
						Destroy (GameObject.Find ("Erklaerung(Clone)"));
						Instantiate (Erklaerung2);
					}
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
