/*
 * When a language other than English is saved, Start replaces the text of the ErklTextI label with
 * a translated prompt to click on the map below. With no saved language, or English, the label
 * keeps its scene text.
 */
using UnityEngine;
using UnityEngine.UI;


public class ErklaerungenIScript : MonoBehaviour 
{
	private Text erklText;
	
	void Start () 
	{
		// ErklTextI is looked up only for non-English players. An unrecognized language code
		// reaches the label but changes nothing.
		if(PlayerPrefs.HasKey("Language") && PlayerPrefs.GetString("Language")!="englisch") {
			erklText = GameObject.Find("ErklTextI").GetComponent<Text>();
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklText.text = "Klicke unten auf die Karte";
				}
					
				if(PlayerPrefs.GetString("Language")=="franzoesisch") {
				erklText.text = "Clique ci-dessous sur la carte";
				}
				
				if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklText.text = "Clicca qui sotto sulla mappa";
				}
				
				if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklText.text = "Clique abaixo no mapa";
				}
				
				if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklText.text = "Cliquea abajo en el mapa";
				}
		} // Language checken
	}
}
