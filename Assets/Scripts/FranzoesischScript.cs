/*
 * French entry of the language radio group. Start highlights it and sets French purchase captions
 * only when PlayerPrefs holds "franzoesisch". OnMouseDown clears the pressed flag on the other
 * five buttons, sets its own, swaps the captions and stores "franzoesisch".
 */
using UnityEngine;
using UnityEngine.UI;

public class FranzoesischScript : MonoBehaviour {
	
	private GameObject spanisch;
	private GameObject portugiesisch;
	private GameObject italienisch;
	private GameObject englisch;
	private GameObject deutsch;

    private Text RemAdsTxt;
    private Text ResPurchTxt;
	
	// Use this for initialization
	void Start ()
    {

        RemAdsTxt = GameObject.Find("RemoveAdsText").GetComponent<Text>();
        ResPurchTxt = GameObject.Find("RestorePurchasesText").GetComponent<Text>();

		// Any other stored value leaves the captions to whichever language button matches it.
		if (PlayerPrefs.GetString("Language") == "franzoesisch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "Retirer la publicite";
            ResPurchTxt.text = "Restaurer achats";
		}

		spanisch = GameObject.Find("Spanisch");
		portugiesisch = GameObject.Find("Portugiesisch");
		italienisch = GameObject.Find("Italienisch");
		englisch = GameObject.Find("Englisch");
		deutsch = GameObject.Find("Deutsch");
	}
	
	private void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "Retirer la publicite";
        ResPurchTxt.text = "Restaurer achats";
        // All five siblings are cleared rather than only the previous choice, which keeps exactly
        // one button pressed whatever was selected before.
        spanisch.GetComponent<Animator>().SetBool("pressed", false);
		portugiesisch.GetComponent<Animator>().SetBool("pressed", false);
		italienisch.GetComponent<Animator>().SetBool("pressed", false);
		englisch.GetComponent<Animator>().SetBool("pressed", false);
		deutsch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		PlayerPrefs.SetString("Language", "franzoesisch");
		PlayerPrefs.Save();
	}
	
}
