/*
 * Spanish member of the six language buttons. Start marks it pressed and writes Spanish captions
 * onto the RemoveAdsText and RestorePurchasesText labels when PlayerPrefs "Language" is
 * "spanisch". OnMouseDown plays the click when sound is on, unpresses the other five buttons,
 * presses this one and saves "spanisch".
 */
using UnityEngine;
using UnityEngine.UI;

public class SpanischScript : MonoBehaviour {
	
	private GameObject deutsch;
	private GameObject portugiesisch;
	private GameObject italienisch;
	private GameObject englisch;
	private GameObject franzoesisch;

    private Text RemAdsTxt;
    private Text ResPurchTxt;
	
	// Use this for initialization
	void Start ()
    {

        // Both labels must exist under these names; if Find returns null, GetComponent throws here
        // in Start.
        RemAdsTxt = GameObject.Find("RemoveAdsText").GetComponent<Text>();
        ResPurchTxt = GameObject.Find("RestorePurchasesText").GetComponent<Text>();
			
		if (PlayerPrefs.GetString("Language") == "spanisch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "Quitar publicidad";
            ResPurchTxt.text = "Restablecer compras";
		}

		deutsch = GameObject.Find("Deutsch");
		portugiesisch = GameObject.Find("Portugiesisch");
		italienisch = GameObject.Find("Italienisch");
		englisch = GameObject.Find("Englisch");
		franzoesisch = GameObject.Find("Franzoesisch");
	}
	
	private void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "Quitar publicidad";
        ResPurchTxt.text = "Restablecer compras";
        // A tap on the button that is already selected repeats the same writes and leaves the
        // state unchanged.
        deutsch.GetComponent<Animator>().SetBool("pressed", false);
		portugiesisch.GetComponent<Animator>().SetBool("pressed", false);
		italienisch.GetComponent<Animator>().SetBool("pressed", false);
		englisch.GetComponent<Animator>().SetBool("pressed", false);
		franzoesisch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		PlayerPrefs.SetString("Language", "spanisch");
		PlayerPrefs.Save();
	}
	
}
