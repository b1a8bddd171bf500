/*
 * Acts as a button that is pressed and then released: releasing after a press plays a sound and
 * destroys the object two levels up, and leaving the button cancels the press.
 */
using UnityEngine;
using UnityEngine.UI;

public class noBtnQuit : MonoBehaviour {

	private bool wasClicked;
	public AudioClip audioFile;
	
	void Start () {
		gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
	}
	void OnMouseDown () {
		wasClicked = true;
		gameObject.GetComponent<Animator> ().SetBool ("pressed", true);
		//Ausfüren Klick-Aktion
	}
	void OnMouseUp () {
		if (wasClicked == true) {
			gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
			// The sound plays only when the "SoundAnAus" preference is exactly 1.
			if(PlayerPrefs.GetInt("SoundAnAus") == 1){
				AudioSource.PlayClipAtPoint (audioFile, transform.position);
			}
			Destroy (transform.parent.parent.gameObject);//Ausführen Loslass-Aktion
		}
	}
	void OnMouseExit () {
		wasClicked = false;
		gameObject.GetComponent<Animator> ().SetBool ("pressed", false);
	}
}
