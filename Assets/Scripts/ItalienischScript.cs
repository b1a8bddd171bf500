/*
 * Italian language button. It shares the "Language" PlayerPrefs key with five sibling buttons and
 * shows itself pressed with Italian purchase captions at start when the key is "italienisch". On a
 * tap it releases the siblings, presses itself, rewrites both captions and stores "italienisch".
 */
using UnityEngine;
using UnityEngine.UI;

public class ItalienischScript : MonoBehaviour {
	
	private GameObject deutsch;
	private GameObject portugiesisch;
	private GameObject spanisch;
	private GameObject englisch;
	private GameObject franzoesisch;

    private Text RemAdsTxt;
    private Text ResPurchTxt;
	
	// Use this for initialization
	void Start ()
    {

        RemAdsTxt = GameObject.Find("RemoveAdsText").GetComponent<Text>();
        ResPurchTxt = GameObject.Find("RestorePurchasesText").GetComponent<Text>();

		if (PlayerPrefs.GetString("Language") == "italienisch")
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);

            RemAdsTxt.text = "Rimuovere annunci";
            ResPurchTxt.text = "Ripristinare acquisti";
		}

		// Sibling references are filled by name in Start, which Unity runs before any mouse event,
		// so OnMouseDown can use them.
		deutsch = GameObject.Find("Deutsch");
		portugiesisch = GameObject.Find("Portugiesisch");
		spanisch = GameObject.Find("Spanisch");
		englisch = GameObject.Find("Englisch");
		franzoesisch = GameObject.Find("Franzoesisch");
	}
	
	private void OnMouseDown()
	{
		// The sound plays only when SoundAnAus is exactly 1; a missing key counts as 0.
		if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			GetComponent<AudioSource>().Play();

        RemAdsTxt.text = "Rimuovere annunci";
        ResPurchTxt.text = "Ripristinare acquisti";
        deutsch.GetComponent<Animator>().SetBool("pressed", false);
		portugiesisch.GetComponent<Animator>().SetBool("pressed", false);
		spanisch.GetComponent<Animator>().SetBool("pressed", false);
		englisch.GetComponent<Animator>().SetBool("pressed", false);
		franzoesisch.GetComponent<Animator>().SetBool("pressed", false);
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
		
		PlayerPrefs.SetString("Language", "italienisch");
		PlayerPrefs.Save();
	}
	
}
