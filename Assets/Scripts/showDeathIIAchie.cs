/*
 * Popup for the second death achievement. It plays its clip on Start when SoundAnAus is 1 and, if
 * a Language key exists, swaps the DeathIIHeader and DeathIIDesc texts for one of five
 * translations. An englisch or missing language leaves the texts the scene shipped with.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showDeathIIAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // A missing SoundAnAus key reads as 0, so the clip plays only once the value is 1.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // Only non-English languages need the Text references, and the language blocks below
         // write through them.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("DeathIIHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("DeathIIDesc").GetComponent<Text>();
         }
 		
         // The checks are independent ifs; a value matching none of them leaves the found texts
         // untouched.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Tod II";
           achDesc.text = "Mehr als 50 Zombies sind Tod";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Mort II";
           achDesc.text = "Plus de 50 zombies sont morts";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Morte II";
           achDesc.text = "Piu di 50 zombie sono morti";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Morte II";
           achDesc.text = "Mais de 50 zumbis estao mortos";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Muerte II";
           achDesc.text = "Mas de 50 zombis estan muertos";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes the popup object and everything parented to it.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
