/*
 * When a language other than English is saved, Start replaces the text of the ErklText label with
 * a translated prompt to lead the zombies to the house. With no saved language, or English, the
 * label keeps its scene text.
 */
using UnityEngine;
using UnityEngine.UI;


public class ErklaerungScript : MonoBehaviour 
{
	private Text erklText;
	
	void Start () 
	{
		// The label is looked up only inside this branch. A language code that matches none of the
		// five tests finds the label but leaves its text unchanged.
		if(PlayerPrefs.HasKey("Language") && PlayerPrefs.GetString("Language")!="englisch") {
			erklText = GameObject.Find("ErklText").GetComponent<Text>();
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklText.text = "Führe die Zombies zum Haus";
				}
					
				if(PlayerPrefs.GetString("Language")=="franzoesisch") {
				erklText.text = "Dirige les zombies a la maison";
				}
				
				if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklText.text = "Guida gli zombie per la casa";
				}
				
				if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklText.text = "Guia os zumbis para a casa";
				}
				
				if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklText.text = "Guia a los zombis a la casa";
				}
		} // Language checken
	}
}
