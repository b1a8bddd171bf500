using UnityEngine;


///<summary>
///From the Main Menu - you will end up at the Choose Level Screen with
///this button.
///</summary>
[System.Serializable]
public class StartGameBtnScript : MonoBehaviour {

	private bool wasClicked = false;
	public AudioClip audioFile;
	public GameObject chooseLevel1;
	
	// Use this for initialization
	public virtual void Start (){
	
	}

	// Update is called once per frame
	public virtual void Update (){
	
	}

	// in this case the onMouseDown would be too early
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			Instantiate(chooseLevel1);
			// The menu may be the scene object or a spawned copy, so both names are tried.
			if(GameObject.Find("MenuItems"))Destroy(GameObject.Find("MenuItems"));
			else Destroy(GameObject.Find("MenuItems(Clone)"));
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
