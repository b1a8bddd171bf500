/*
 * Menu button that, on a completed press, plays a click sound when SoundAnAus is 1, spawns the
 * achieve prefab and removes the main menu object.
 */
using UnityEngine;

[System.Serializable]
public class AchievementsBtnScript : MonoBehaviour {

	/// <summary>
	/// Set on press and cleared on exit, so releasing after dragging off the button does nothing.
	/// </summary>
	private bool wasClicked = false;
	public AudioClip audioFile;
	public GameObject achieve;
	
	public virtual void Start (){
	
	}
	
	public virtual void Update (){
	
	}
	
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(wasClicked){

			if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);

			Instantiate(achieve);
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			if(GameObject.Find("MenuItems"))Destroy(GameObject.Find("MenuItems"));
			else Destroy(GameObject.Find("MenuItems(Clone)"));
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
