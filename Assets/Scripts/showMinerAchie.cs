/*
 * Miner achievement popup. Start plays a clip when SoundAnAus is 1; if a Language key exists and
 * is not englisch, it finds the MinerHeader and MinerDesc Text objects and writes the title and
 * description for deutsch, franzoesisch, italienisch, portugiesisch or spanisch. Otherwise the
 * scene's English text is left alone.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showMinerAchie : MonoBehaviour {
 	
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
 			
         // Both references are required by the language blocks that follow.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("MinerHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("MinerDesc").GetComponent<Text>();
         }
 		
         // An unlisted language passes the lookup but changes no text.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Hacker";
           achDesc.text = "Nutze die Spitzhacke";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Binette";
           achDesc.text = "Utilise la binette";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Zappa";
           achDesc.text = "Utilizza la zappa";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Enxada";
           achDesc.text = "Usa a enxada";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Piqueta";
           achDesc.text = "Usa la piqueta";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Removes the popup together with everything under it.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
