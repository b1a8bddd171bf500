using UnityEngine;

/// <summary>
/// Button that asks the store for past purchases of the ad-free upgrade.
/// </summary>
public class RestorePurchasesScript : MonoBehaviour {
	
	private bool wasClicked;
    private bool paid = false;
    string[] skus = { "talvorix.helpthezombies.noads" };


    // Use this for initialization
    void Start()
    {
        //public key von google play einfügen
        string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        // Billing is initialised here, so this object must be in the scene before any purchase or
        // restore call.
        GoogleIAB.init(base64EncodedPublicKey);
        // The plug-in answers through its events; a bought or owned no-ads product stops the ads.
        GoogleIAB.purchaseSucceededEvent += bezahlt;
        GoogleIAB.queryInventorySucceededEvent += bezahlt;
    }

    void bezahlt(string sku)
    {
        if (sku == skus[0])
        {
            PlayerPrefs.SetString("noAds", "bezahlt");
            PlayerPrefs.Save();
        }
    }

	private void OnMouseDown()
	{
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	private void OnMouseUp()
	{
		if (wasClicked)
		{			
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
            if (PlayerPrefs.GetInt("SoundAnAus") == 1)
            {
                GetComponent<AudioSource>().Play();
            }

            //wenn bereits bezahlt
            if (PlayerPrefs.HasKey("noAds"))
            {
                // A stored value of "bezahlt" marks the upgrade as already owned, so no store
                // query is needed.
                if (PlayerPrefs.GetString("noAds") == "bezahlt")
                {
                    paid = true;
                }
            }

            //wenn noch nicht restored bzw. noch nicht bezahlt
            if (!paid)
            {
                //restore
                // Results come back asynchronously through the billing plugin's events.
                GoogleIAB.queryInventory(skus);
            }

		}
	}
	
	private void OnMouseExit()
	{
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
	
}
