/*
 * Portuguese language button in a group of six that share the PlayerPrefs key "Language". At start
 * it is drawn pressed, and the purchase captions switch to Portuguese, only if "portugiesisch" is
 * stored. A tap deselects the other five buttons, selects this one, updates the captions and saves
 * the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class PortugiesischScript : MonoBehaviour {
	
	private GameObject deutsch;
	private GameObject spanisch;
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

		// Only the button whose name matches the stored value presses itself, so after all six
		// Starts just one is highlighted.
		if (PlayerPrefs.GetString("Language") == "portugiesisch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "remover anuncios";
            ResPurchTxt.text = "restaurar compras";
		}

		deutsch = GameObject.Find("Deutsch");
		spanisch = GameObject.Find("Spanisch");
		italienisch = GameObject.Find("Italienisch");
		englisch = GameObject.Find("Englisch");
		franzoesisch = GameObject.Find("Franzoesisch");
	}
	
	private void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "remover anuncios";
        ResPurchTxt.text = "restaurar compras";
        deutsch.GetComponent<Animator>().SetBool("pressed", false);
		spanisch.GetComponent<Animator>().SetBool("pressed", false);
		italienisch.GetComponent<Animator>().SetBool("pressed", false);
		englisch.GetComponent<Animator>().SetBool("pressed", false);
		franzoesisch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		// Save writes the choice immediately rather than waiting for a normal application exit.
		PlayerPrefs.SetString("Language", "portugiesisch");
		PlayerPrefs.Save();
	}
	
}
