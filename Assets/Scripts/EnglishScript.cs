/*
 * Language button for English, and the one that sets the default. With no stored "Language" it
 * saves "englisch", presses itself and shows English purchase labels. Later starts press it only
 * when "englisch" is stored. A tap turns off the five other language buttons, turns this one on
 * and saves the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnglishScript : MonoBehaviour {
	
	private GameObject spanisch;
	private GameObject portugiesisch;
	private GameObject italienisch;
	private GameObject deutsch;
	private GameObject franzoesisch;

    private Text RemAdsTxt;
    private Text ResPurchTxt;
	
	// Use this for initialization
	void Start ()
    {

        RemAdsTxt = GameObject.Find("RemoveAdsText").GetComponent<Text>();
        ResPurchTxt = GameObject.Find("RestorePurchasesText").GetComponent<Text>();

		// First launch: stores "englisch" so the other language buttons find a value, and shows
		// this button pressed.
		if (!PlayerPrefs.HasKey("Language"))
		{
			PlayerPrefs.SetString("Language", "englisch");
			PlayerPrefs.Save();
			gameObject.GetComponent<Animator>().SetBool("pressed", true);
            RemAdsTxt.text = "Remove ads";
            ResPurchTxt.text = "Restore purchases";
		}
		else if (PlayerPrefs.GetString("Language") == "englisch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "Remove ads";
            ResPurchTxt.text = "Restore purchases";
		}

		// Each of these buttons must exist and have an Animator, or the matching SetBool in
		// OnMouseDown throws.
		spanisch = GameObject.Find("Spanisch");
		portugiesisch = GameObject.Find("Portugiesisch");
		italienisch = GameObject.Find("Italienisch");
		deutsch = GameObject.Find("Deutsch");
		franzoesisch = GameObject.Find("Franzoesisch");
	}
	
	private void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "Remove ads";
        ResPurchTxt.text = "Restore purchases";
        spanisch.GetComponent<Animator>().SetBool("pressed", false);
		portugiesisch.GetComponent<Animator>().SetBool("pressed", false);
		italienisch.GetComponent<Animator>().SetBool("pressed", false);
		deutsch.GetComponent<Animator>().SetBool("pressed", false);
		franzoesisch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		// Save writes the choice to disk at once instead of waiting for a normal application exit.
		PlayerPrefs.SetString("Language", "englisch");
		PlayerPrefs.Save();
	}
	
}
