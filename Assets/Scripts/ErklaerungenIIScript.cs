/*
 * When a language other than English is saved, Start replaces the text of the ErklTextII label
 * with a translated prompt to click on a zombie. With no saved language, or English, the label
 * keeps its scene text.
 */
using UnityEngine;
using UnityEngine.UI;


public class ErklaerungenIIScript : MonoBehaviour 
{
	private Text erklText;
	
	void Start () 
	{
		// ErklTextII is looked up only for non-English players. A language code that matches none
		// of the tests below finds the label but leaves its text as it was.
		if(PlayerPrefs.HasKey("Language") && PlayerPrefs.GetString("Language")!="englisch") {
			erklText = GameObject.Find("ErklTextII").GetComponent<Text>();
				if(PlayerPrefs.GetString("Language")=="deutsch") {
					erklText.text = "Klicke auf einen Zombie";
				}
					
				if(PlayerPrefs.GetString("Language")=="franzoesisch") {
				erklText.text = "Clique sur un zombie";
				}
				
				if(PlayerPrefs.GetString("Language")=="italienisch") {
					erklText.text = "Clicca su uno zombie";
				}
				
				if(PlayerPrefs.GetString("Language")=="portugiesisch") {
					erklText.text = "Clique em um zumbi";
				}
				
				if(PlayerPrefs.GetString("Language")=="spanisch") {
					erklText.text = "Cliquea en uno de los zombis";
				}
		} // Language checken
	}
}
