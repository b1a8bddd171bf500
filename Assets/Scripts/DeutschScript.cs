/*
 * Part of a six-button language selector kept in step through the PlayerPrefs key "Language". At
 * start this button shows itself pressed and puts German text on the two purchase labels when
 * "deutsch" is stored. A tap unpresses the other five buttons, presses this one, relabels and
 * saves "deutsch".
 */
using UnityEngine;
using UnityEngine.UI;

public class DeutschScript : MonoBehaviour {
	
	private GameObject spanisch;
	private GameObject portugiesisch;
	private GameObject italienisch;
	private GameObject englisch;
	private GameObject franzoesisch;

    private Text RemAdsTxt;
    private Text ResPurchTxt;
	
	// Use this for initialization
	void Start ()
    {

        RemAdsTxt = GameObject.Find("RemoveAdsText").GetComponent<Text>();
        ResPurchTxt = GameObject.Find("RestorePurchasesText").GetComponent<Text>();
			
		if (PlayerPrefs.GetString("Language") == "deutsch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "Werbung entfernen";
            ResPurchTxt.text = "Käufe wiederherstellen";
		}

		// The other buttons are found by object name after the labels are set up; if one is
		// missing, Find leaves null here and OnMouseDown throws.
		spanisch = GameObject.Find("Spanisch");
		portugiesisch = GameObject.Find("Portugiesisch");
		italienisch = GameObject.Find("Italienisch");
		englisch = GameObject.Find("Englisch");
		franzoesisch = GameObject.Find("Franzoesisch");
	}
	
	private void OnMouseDown()
	{
		// A missing SoundAnAus key reads as 0, so the click stays silent until it is set to 1.
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "Werbung entfernen";
        ResPurchTxt.text = "Käufe wiederherstellen";
        spanisch.GetComponent<Animator>().SetBool("pressed", false);
		portugiesisch.GetComponent<Animator>().SetBool("pressed", false);
		italienisch.GetComponent<Animator>().SetBool("pressed", false);
		englisch.GetComponent<Animator>().SetBool("pressed", false);
		franzoesisch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		PlayerPrefs.SetString("Language", "deutsch");
		PlayerPrefs.Save();
	}
	
}
