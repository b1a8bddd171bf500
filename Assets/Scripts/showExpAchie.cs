/*
 * Explosion achievement popup. Start plays its clip when SoundAnAus is 1 and, with a saved
 * Language, replaces the ExplHeader and ExplDesc texts by a translated title and description. The
 * English version is whatever the scene already shows, so englisch or no key skips the lookup.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showExpAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // The clip is played at this object's position through a temporary source, so it needs no
         // AudioSource on the popup.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // These references feed every language block below.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("ExplHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("ExplDesc").GetComponent<Text>();
         }
 		
         // A stored language outside the five checked here leaves both texts as found.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Bomber";
           achDesc.text = "Jage 1 Zombie in die Luft";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Bombe";
           achDesc.text = "Fais exploser un zombie";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Bomba";
           achDesc.text = "Fa saltare in aria uno zombie";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Bomba";
           achDesc.text = "Faz explodir um dos zumbis";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Bomba";
           achDesc.text = "Vuela a un zombi por los aire";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes this popup and its child objects.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
