/*
 * Achievement popup that plays its clip once on Start when SoundAnAus is 1. If a Language key is
 * saved, it replaces the texts of the BuilderHeader and BuilderDesc objects with a translated
 * title and description. English, or no saved language, keeps whatever text the scene already has.
 */
using UnityEngine;
 using UnityEngine.UI;
 
 public class showBuilderAchie : MonoBehaviour {
 	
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
 			
         // The Text lookups run only for non-English languages and must come before the
         // assignments below, which write through achTitle and achDesc.
         if(PlayerPrefs.GetString("Language")!="englisch"){
           achTitle = GameObject.Find("BuilderHeader").GetComponent<Text>();
 		  achDesc = GameObject.Find("BuilderDesc").GetComponent<Text>();
         }
 		
         // Each language is tested on its own; a saved value that matches none of them leaves the
         // found texts unchanged.
         if(PlayerPrefs.GetString("Language")=="deutsch"){
           achTitle.text = "Baumeister";
           achDesc.text = "Baue eine Treppe";
         }
 
         if(PlayerPrefs.GetString("Language")=="franzoesisch"){
           achTitle.text = "Constructeur";
           achDesc.text = "Fabrique un escalier";
         }
 
         if(PlayerPrefs.GetString("Language")=="italienisch"){
           achTitle.text = "Costruttore";
           achDesc.text = "Costruisci una scala";
         }
 
         if(PlayerPrefs.GetString("Language")=="portugiesisch"){
           achTitle.text = "Construtor";
           achDesc.text = "Constroi uma escada";
         }
 		
         if(PlayerPrefs.GetString("Language")=="spanisch"){
           achTitle.text = "Constructor";
           achDesc.text = "Construye unas escaleras";
         }
 		
         }
 
 	}
 	
 	/// <summary>
 	/// Destroying this object also destroys its child objects.
 	/// </summary>
 	void DestroyThis(){
 		Destroy(gameObject);
 	}
 }
