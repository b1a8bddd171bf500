/*
 * Stone golem achievement popup. Start plays its clip if SoundAnAus is 1. With a saved Language
 * other than englisch, it finds StoneHeader and StoneDesc and fills them with one of five
 * translated title and description pairs; with englisch or no saved language the scene's own text
 * is shown.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showStoneAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // The clip plays through a temporary source at this position, so the popup needs no
         // AudioSource of its own.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // The Text objects are found by exact name and used by every block below.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("StoneHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("StoneDesc").GetComponent<Text>();
         }
 		
         // Separate ifs; a stored language outside these five leaves both texts as found.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Stein-Golem";
           achDesc.text = "Entdecke den Stein-Golem";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Pierre-golem";
           achDesc.text = "Decouvre la pierra-golem";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Pietra-golem";
           achDesc.text = "Scopre la pietra-golem";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Pedra-golem";
           achDesc.text = "Descobre a pedra-golem";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Piedra-golem";
           achDesc.text = "Descubre la piedra-golem";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes this popup including its child objects.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
