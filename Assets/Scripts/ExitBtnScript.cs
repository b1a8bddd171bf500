/*
 * Quit button: a completed press resets its animation, spawns quitObj at (0, 0, -8) with this
 * button's rotation, and plays the attached AudioSource when SoundAnAus is 1.
 */
using UnityEngine;

/// <summary>
/// ///////////////////////////
/// The Quit Button
/// /////////////////////////
/// </summary>
[System.Serializable]
public class ExitBtnScript : MonoBehaviour {

	/// <summary>
	/// Cleared on exit, so only a press and release over the button opens the quit object.
	/// </summary>
	private bool wasClicked = false;
	public GameObject quitObj;
	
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
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			Instantiate(quitObj, new Vector3(0, 0, -8), transform.rotation);
			if(PlayerPrefs.GetInt("SoundAnAus")==1)GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
