using UnityEngine;
using UnityEngine.UI;

public class showGamerIAchie : MonoBehaviour {

    public AudioClip audioFile;
	Text achTitle, achDesc;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so no sound plays until 1 has been stored.
		// PlayClipAtPoint uses a temporary source of its own, so the sound keeps playing after the
		// pop-up destroys itself.
		if (PlayerPrefs.GetInt("SoundAnAus") == 1){
			AudioSource.PlayClipAtPoint(audioFile, transform.position);
		}
		
		if (PlayerPrefs.HasKey("Language")){
			if (PlayerPrefs.GetString("Language") != "englisch") {
				achTitle = GameObject.Find("GamerIHeader").GetComponent<Text>();
				achDesc = GameObject.Find("GamerIDesc").GetComponent<Text>();
			}
				
			if (PlayerPrefs.GetString("Language") == "deutsch"){
				achTitle.text = "Gamer I";
				achDesc.text = "Besuche die Zombies 10 Mal";			
			}
			if (PlayerPrefs.GetString("Language") == "franzoesisch"){
				achTitle.text = "Gamer I";
				achDesc.text = "Visite les zombies 10 fois";	
			}
			if (PlayerPrefs.GetString("Language") == "italienisch"){
				achTitle.text = "Gamer I";
				achDesc.text = "Visita gli zombie 10 volte";	
			}
			if (PlayerPrefs.GetString("Language") == "portugiesisch"){
				achTitle.text = "Gamer I";
				achDesc.text = "Visite os zumbis 10 vezes";	
			}
			if (PlayerPrefs.GetString("Language") == "spanisch"){
				achTitle.text = "Gamer I";
				achDesc.text = "Visita a los zombis 10 veces";	
			}
		}
	}
	
	/// <summary>
	/// Animation event at the end of the pop-up: removes the whole pop-up object.
	/// </summary>
	void DestroyThis () {
	Destroy(gameObject);
	}
}
