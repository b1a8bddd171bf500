using UnityEngine;

///<summary>
///This button links to the Twitter page :-)
///</summary>
[System.Serializable]
public class TwitterBtnScript : MonoBehaviour {

	private bool wasClicked = false;
	
	// in this case the onMouseDown would be too early
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}

	public virtual void OnMouseUp (){
		// The link opens only when the press began here and the pointer stayed on the button.
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)GetComponent<AudioSource>().Play();
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			//  Open the URL, which is in this case the link to the Twitter page.
			Application.OpenURL("https://twitter.com/ExampleStudio");
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
