/*
 * Closes the settings screen: a completed press plays the click sound when SoundAnAus is 1, spawns
 * menuItem and destroys "Settings(Clone)".
 */
using UnityEngine;

[System.Serializable]
public class ExitSettingScript : MonoBehaviour {

	private bool wasClicked = false;
	public AudioClip audioFile;
	public GameObject menuItem;

	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			Instantiate(menuItem);
			// Found by name, so the settings screen must have been spawned from a prefab named
			// Settings.
			Destroy(GameObject.Find("Settings(Clone)"));
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
