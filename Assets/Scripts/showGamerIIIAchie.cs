/*
 * Popup for the third gamer achievement. On Start it plays the clip if SoundAnAus is 1 and, for a
 * stored non-English Language, fills the GamerIIIHeader and GamerIIIDesc Text objects with one of
 * five translations. The title is the same in every language and only the description differs;
 * englisch or a missing key keeps the scene's text.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showGamerIIIAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // Sound is gated on SoundAnAus being exactly 1.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // The assignments below need these references, so the lookup comes first.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("GamerIIIHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("GamerIIIDesc").GetComponent<Text>();
         }
 		
         // Independent checks; a value matching none of them leaves the found texts unchanged.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Gamer III";
           achDesc.text = "Besuche die Zombies 50 Mal";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Gamer III";
           achDesc.text = "Visite les zombies 50 fois";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Gamer III";
           achDesc.text = "Visita gli zombie 50 volte";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Gamer III";
           achDesc.text = "Visite os zumbis 50 vezes";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Gamer III";
           achDesc.text = "Visita a los zombis 50 veces";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys this popup object and its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
