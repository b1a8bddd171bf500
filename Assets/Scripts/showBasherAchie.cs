/*
 * Runs once when the Graber achievement pop-up is created. If the stored int "SoundAnAus" is 1, it
 * first plays audioFile at the pop-up's position. Then, for a stored language other than
 * "englisch", it finds the BasherHeader and BasherDesc texts and rewrites them with the same
 * wording as the Graber entry in AchievementsScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class showBasherAchie : MonoBehaviour {

    public AudioClip audioFile;
	
	Text achTitle, achDesc;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("SoundAnAus") == 1){
			AudioSource.PlayClipAtPoint(audioFile, transform.position);
		}
		
		if (PlayerPrefs.HasKey("Language")){
			if (PlayerPrefs.GetString("Language") != "englisch") {
				achTitle = GameObject.Find("BasherHeader").GetComponent<Text>();
				achDesc = GameObject.Find("BasherDesc").GetComponent<Text>();
			}
			
			// These are separate ifs, but at most one can match because the values differ. A
			// language that is not listed keeps the pop-up's authored text.
			if (PlayerPrefs.GetString("Language") == "deutsch"){
				achTitle.text = "Graber";
				achDesc.text = "Grabe mit Zombie geradeaus";				
			}
			if (PlayerPrefs.GetString("Language") == "franzoesisch"){
				achTitle.text = "Excavateur";
				achDesc.text = "Creuse un tunnel directe avec l'un des zombies";		
			}
			if (PlayerPrefs.GetString("Language") == "italienisch"){
				achTitle.text = "Scavatore";
				achDesc.text = "Scava un tunnel rettilineo con uno degli zombie";	
			}
			if (PlayerPrefs.GetString("Language") == "portugiesisch"){
				achTitle.text = "Escavadeiro";
				achDesc.text = "Cava um tunel direto com um dos zumbis";	
			}
			if (PlayerPrefs.GetString("Language") == "spanisch"){
				achTitle.text = "Cavador";
				achDesc.text = "Cava un tunel recto con uno de los zombis";	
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
