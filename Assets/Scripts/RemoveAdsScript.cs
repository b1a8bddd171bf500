/*
 * A button that asks the GoogleIAB billing plugin to buy the no-ads product when released after a
 * press on it. A successful purchase is recorded by the purchaseSucceededEvent handler in
 * RestorePurchasesScript.
 */
using UnityEngine;

public class RemoveAdsScript : MonoBehaviour {
	
	private bool wasClicked;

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
            GoogleIAB.purchaseProduct("talvorix.helpthezombies.noads");
		}
	}
	
	private void OnMouseExit()
	{
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
	
}
