/*
 * Toggle for music and sound effects stored as SoundAnAus (1 on, 0 off); the button shows
 * "pressed" while sound is off.
 */
using UnityEngine;

[System.Serializable]
public class SoundBtnScript : MonoBehaviour {

	public virtual void Start (){
	
		// A missing key defaults to 1, as CameraScript plays music when the key is absent.
		if (!PlayerPrefs.HasKey("SoundAnAus")){
			PlayerPrefs.SetInt("SoundAnAus",1);
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetInt("SoundAnAus")==1){
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
		}else gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}

	public virtual void OnMouseUp (){
		if(PlayerPrefs.GetInt("SoundAnAus")==1){
			Camera.main.GetComponent<CameraScript>().setSound();
			gameObject.GetComponent<Animator>().SetBool("pressed", true);
			PlayerPrefs.SetInt("SoundAnAus",0);
			PlayerPrefs.Save();
		}else{
			Camera.main.GetComponent<CameraScript>().setSound();
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			PlayerPrefs.SetInt("SoundAnAus",1);
			PlayerPrefs.Save();
			// The click plays only after sound is switched back on.
			GetComponent<AudioSource>().Play();
		}
	}
}
