/*
 * Floater achievement popup: on Start it plays a clip if SoundAnAus is 1, then, for a saved
 * non-English Language, localises the FloaterHeader and FloaterDesc texts. English or no saved
 * language keeps the texts already in the scene.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showFloaterAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // Only the value 1 enables the clip; any other value or a missing key is silent.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Finds the Text objects by exact name; the language blocks below write into them.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("FloaterHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("FloaterDesc").GetComponent<Text>();
         }
 		
         // One title and one description per language; no match means no change.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Fallschirm";
           achDesc.text = "Nutze den Fallschirm";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Parachute";
           achDesc.text = "Utilise le parachute";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Paracadute";
           achDesc.text = "Utilizza il paracadute";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Paraquedas";
           achDesc.text = "Utiliza o paraquedas";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Paracaidas";
           achDesc.text = "Usa el paracaidas";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys the popup together with its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
