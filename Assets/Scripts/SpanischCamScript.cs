using UnityEngine;

///<summary>
///Used to set the language of the game to Spanish. 
///Is located at the camera(choseLang/camera).
///</summary>
[System.Serializable]
public class SpanischCamScript : MonoBehaviour {

	private bool wasClicked = false;
	// sound
	public AudioClip audioFile;
	public GameObject menuItems;

	// when the button of the camera is pushed
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(!wasClicked) return;
		if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);

		PlayerPrefs.SetString("Language", "spanisch");
		PlayerPrefs.Save();
		
		// Without this key the camera shows the picker again on every start.
		PlayerPrefs.SetString("FirstAppStart", "SpracheGewaehlt");
		PlayerPrefs.Save();

		// Removes the picker root, the parent of this button, then spawns the menu.
		Destroy(transform.parent.gameObject);
		Instantiate(menuItems);
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
	}
}
