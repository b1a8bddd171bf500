/*
 * Opens settings: a completed press plays the click sound when SoundAnAus is 1, spawns settings at
 * the origin and destroys the main menu.
 */
using UnityEngine;

[System.Serializable]
public class SettingsBtnScript : MonoBehaviour {

	private bool wasClicked = false;
	public GameObject settings;
	public AudioClip audioFile;
	
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(wasClicked){
			
			if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			Instantiate(settings, new Vector3(0, 0, 0), transform.rotation);
			// The menu is matched as "MenuItems" or "MenuItems(Clone)", since it may be the
			// scene's own object or a spawned copy.
			if(GameObject.Find("MenuItems"))Destroy(GameObject.Find("MenuItems"));
			else Destroy(GameObject.Find("MenuItems(Clone)"));
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
