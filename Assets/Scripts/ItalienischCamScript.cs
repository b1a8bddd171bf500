using UnityEngine;

///<summary>
///Used to set the language of the game to Italian. 
///Is located at the camera(choseLang/camera).
///</summary>
[System.Serializable]
public class ItalienischCamScript : MonoBehaviour {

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
		// SPRACHE SETZEN
		PlayerPrefs.SetString("Language", "italienisch");
		PlayerPrefs.Save();
		// am anfang wird die sprache gewaehlt -> erreichbar machen da sonst bildschirm haengt
		PlayerPrefs.SetString("FirstAppStart", "SpracheGewaehlt");
		// Without this key the camera shows the picker again on every start.
		PlayerPrefs.Save();
		// camera LOEschen
		Destroy(transform.parent.gameObject);
		// MEnuE instanzieren -
		Instantiate(menuItems);
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
	}
}
