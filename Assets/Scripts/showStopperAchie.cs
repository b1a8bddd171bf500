/*
 * Stopper achievement popup: Start plays its clip when SoundAnAus is 1 and, for a stored Language,
 * looks up the StopperHeader and StopperDesc Text objects and writes the matching title and
 * description. Only deutsch, franzoesisch, italienisch, portugiesisch and spanisch change text;
 * englisch or no key keeps the scene's original wording.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showStopperAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // A missing SoundAnAus reads as 0, so the clip plays only once the value is 1.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Skipped for englisch; the blocks below depend on these references.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("StopperHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("StopperDesc").GetComponent<Text>();
         }
 		
         // Each check is independent; unmatched values change nothing.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Stopper";
           achDesc.text = "Benutze den Stopper-Zombie";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Gelant";
           achDesc.text = "Utilise le zombie-gelant";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Stopper";
           achDesc.text = "Utilizza il zombie-Stopper";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Bloqueo";
           achDesc.text = "Usa o zumbi-bloqueo";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Paron";
           achDesc.text = "Usa al zombi-paron";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys the popup object and its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
