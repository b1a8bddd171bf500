/*
 * Popup for the second gamer achievement. Start plays its clip when SoundAnAus is 1 and, when a
 * Language key is present, writes a translated description into the GamerIIDesc Text. The title
 * set in GamerIIHeader is the same in every language. With englisch or no key the scene's text is
 * kept.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showGamerIIAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // A missing key reads as 0, so sound stays off until SoundAnAus is set to 1.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Lookup happens only for non-English values; the blocks below depend on it.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("GamerIIHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("GamerIIDesc").GetComponent<Text>();
         }
 		
         // The title stays "Gamer II" in every language and only the description changes.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Gamer II";
           achDesc.text = "Besuche die Zombies 20 Mal";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Gamer II";
           achDesc.text = "Visite les zombies 20 fois";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Gamer II";
           achDesc.text = "Visita gli zombie 20 volte";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Gamer II";
           achDesc.text = "Visite os zumbis 20 vezes";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Gamer II";
           achDesc.text = "Visita a los zombis 20 veces";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes the popup and its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
