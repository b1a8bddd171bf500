using UnityEngine;

///<summary>
///////////////////////////////
///This script is for the facebook button.
///When the player presses the fb-button,
///he will get redirected to the facebook page
///of Help the Zombies.
///</summary>

[System.Serializable]
public class FBBtnScript : MonoBehaviour {

	private bool wasClicked = false;

	// Use this for initialization
	public virtual void Start (){
	
	}
		
	
	// Update is called once per frame
	public virtual void Update (){
	
	}

	// in this case the onMouseDown would be too early
	public virtual void OnMouseDown (){
		// Only marks the press; the link opens on release so a press that slides off the button
		// does nothing.
		wasClicked = true;
		// change animation state for the pressed button
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		// Skipped when the pointer left the button after the press, since OnMouseExit cleared the
		// flag.
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)GetComponent<AudioSource>().Play();
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			//  Open the URL for the Facebook page
			Application.OpenURL("https://www.facebook.com/examplegamepage");
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
