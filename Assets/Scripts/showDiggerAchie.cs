/*
 * Popup for the digger achievement. On Start it plays a clip if SoundAnAus is 1. When a Language
 * key is stored, it finds the DiggerHeader and DiggerDesc Text objects and fills them with the
 * title and description for deutsch, franzoesisch, italienisch, portugiesisch or spanisch. For
 * englisch or no key, nothing is looked up and the scene's text remains.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showDiggerAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Both Text lookups must succeed before any of the language blocks below can assign text.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("DiggerHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("DiggerDesc").GetComponent<Text>();
         }
 		
         // Independent checks, so an unlisted language changes nothing after the lookup.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Graber II";
           achDesc.text = "Mit Zombie nach unten graben";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Excavateur II";
           achDesc.text = "Cava avec un zombie vers le bas";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Scavatore II";
           achDesc.text = "Cava con uno zombie verso il basso";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Escavadeiro II";
           achDesc.text = "Cava com um zumbi para baixo";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Cavador II";
           achDesc.text = "Cava con un zombi hacia abajo";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys the popup, including its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
