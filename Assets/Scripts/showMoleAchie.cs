/*
 * Mole achievement popup: it plays its clip on Start when SoundAnAus is 1 and, given a stored
 * Language, replaces the MoleHeader and MoleDesc texts with a translation for deutsch,
 * franzoesisch, italienisch, portugiesisch or spanisch. Englisch or a missing key skips the lookup
 * and keeps the text built into the scene.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showMoleAchie : MonoBehaviour {
 	
 	public AudioClip audioFile;
 	
 	Text achTitle;
 	Text achDesc;
 
 	// Use this for initialization
 	void Start () {
         // Only the value 1 turns the sound on; a missing key reads as 0.
         if(PlayerPrefs.GetInt("SoundAnAus") == 1){
           AudioSource.PlayClipAtPoint(audioFile, transform.position);
         }
 		
 		
 		//Sprachauswahl
 		
         if(PlayerPrefs.HasKey("Language")){
 			
         // The language blocks below write through these two references, so the lookup has to come
         // first.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("MoleHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("MoleDesc").GetComponent<Text>();
         }
 		
         // Each language sets both texts together; no match means no change.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Maulwurf";
           achDesc.text = "Entdecke den bösen Maulwurf";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Taupe";
           achDesc.text = "Decouvre la taupe mechant";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Talpa";
           achDesc.text = "Scopre la talpa cattiva";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Toupeira";
           achDesc.text = "Descobre a malvada toupeira";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Topo";
           achDesc.text = "Descubre el topo malvado";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroys the popup and its children.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
