/*
 * Climber achievement popup: on Start it plays its clip when SoundAnAus is 1, then, when a
 * Language key exists, finds the ClimberHeader and ClimberDesc Text objects and writes a title and
 * description for deutsch, franzoesisch, italienisch, portugiesisch or spanisch. With englisch or
 * no key, the scene's own texts stay as they are.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showClimberAchie : MonoBehaviour {
 	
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
 			
         // The references are fetched only here, so the language blocks below rely on this check
         // passing first.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("ClimberHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("ClimberDesc").GetComponent<Text>();
         }
 		
         // Five separate checks, at most one of which can match; unknown values change nothing.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Kletterer";
           achDesc.text = "Klettere über ein Hindernis";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Grimpeur";
           achDesc.text = "Echelle sur un obstacle";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Scalatore";
           achDesc.text = "Scala sopra un ostacolo";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Alpinista";
           achDesc.text = "Escala sobre um obstaculo";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Escalador";
           achDesc.text = "Escala por encima de un obstaculo";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes the popup along with its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
