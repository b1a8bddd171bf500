/*
 * Popup for the first death achievement. Start plays the clip if SoundAnAus is 1 and, when a
 * Language key is present, localises the DeathIHeader and DeathIDesc Text objects. Only the five
 * listed non-English languages overwrite text; englisch or a missing key keeps the scene's text.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showDeathIAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // SoundAnAus must be exactly 1; a missing key reads as 0 and stays silent.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Lookup by exact object name; the assignments below depend on these references being
         // set.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("DeathIHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("DeathIDesc").GetComponent<Text>();
         }
 		
         // Each block sets both title and description together for one language.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Tod I";
           achDesc.text = "Mehr als 20 Zombies sind Tod";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Mort";
           achDesc.text = "Plus de 20 zombies sont morts";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Morte";
           achDesc.text = "Piu di 20 zombie sono morti";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Morte";
           achDesc.text = "Mais de 20 zumbis estao mortos";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Muerte";
           achDesc.text = "Mas de 20 zombis estan muertos";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys this popup and its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
