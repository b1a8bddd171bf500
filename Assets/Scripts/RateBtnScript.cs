using UnityEngine;

///<summary>
///This Button redirects to the Help The Zombies page in the Google Playstore.
///Can be used to give us a good rating! ;-)
///</summary>
[System.Serializable]
public class RateBtnScript : MonoBehaviour {

	private bool wasClicked = false;

	// Use this for initialization
	public virtual void Start (){
	
	}
		
	
	// Update is called once per frame
	public virtual void Update (){
	
	}

	// In this case we need the mouseDown since the action would then take place to early
	public virtual void OnMouseDown (){
		// Only marks the press; the store page opens on release, inside the button.
		wasClicked = true;
		// change animation state for the pressed button
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		// A press dragged off the button never opens the store because OnMouseExit reset the flag.
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)GetComponent<AudioSource>().Play();
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			// Open the URL to the playstore
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
