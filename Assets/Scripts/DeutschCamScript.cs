using UnityEngine;

///<summary>
///Used to set the language of the game to German. 
///Is located at the camera(choseLang/camera).
///</summary>
[System.Serializable]
public class DeutschCamScript : MonoBehaviour {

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
		PlayerPrefs.SetString("Language", "deutsch");
		// Language is stored before the first start flag so the picker returns until both are
		// saved.
		PlayerPrefs.Save();
		// am anfang wird die sprache gewaehlt -> erreichbar machen da sonst bildschirm hängt
		PlayerPrefs.SetString("FirstAppStart", "SpracheGewaehlt");
		// Without this key the camera shows the picker again on every start.
		PlayerPrefs.Save();
		// camera LÖSCHEN
		Destroy(transform.parent.gameObject);
		// Menü instanzieren -
		Instantiate(menuItems);
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
	}
}
