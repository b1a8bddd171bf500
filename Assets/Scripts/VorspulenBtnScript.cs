/*
 * A fast-forward toggle: a completed tap flips its pressed state and sets Time.timeScale to 2 when
 * on or 1 when off. Turning it on also unpauses the game through PauseGameScript.deactivatePause,
 * and PauseGameScript calls deactivateVorspulen when it pauses, so turning either button on turns
 * the other off.
 */
using UnityEngine;

public class VorspulenBtnScript : MonoBehaviour {

	private bool wasClicked;
	private PauseGameScript _pauseGameScript;
	private bool mouseUpped;

	// Use this for initialization
	void Start ()
	{		
		gameObject.GetComponent<Animator>().SetBool("pressed", false);		
		_pauseGameScript = GameObject.Find("PauseBtn").GetComponent<PauseGameScript>();
	}

	/// <summary>
	/// Only the button and the speed are reset here; there is no call back into PauseGameScript,
	/// which keeps the two buttons from calling each other in a loop.
	/// </summary>
	public void deactivateVorspulen()
	{
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
		Time.timeScale = 1;
	}
	
	private void OnMouseDown()
	{
		wasClicked = true;
		
		if (gameObject.GetComponent<Animator>().GetBool("pressed"))
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
		}
		else
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);
		}
		mouseUpped = false;
	}
	
	private void OnMouseUp()
	{
		if (wasClicked)
		{			
			if (gameObject.GetComponent<Animator>().GetBool("pressed"))
			{
				gameObject.GetComponent<Animator>().SetBool("pressed", true);
				Time.timeScale = 2;
				_pauseGameScript.deactivatePause();
			}
			else
			{
				gameObject.GetComponent<Animator>().SetBool("pressed", false);
				Time.timeScale = 1;				
			}
			
			if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			{
				GetComponent<AudioSource>().Play();
				mouseUpped = true;
			}
			wasClicked = false;
		}
	}
	
	private void OnMouseExit()
	{
		if (wasClicked)
		{
			if (mouseUpped)
			{
				if (gameObject.GetComponent<Animator>().GetBool("pressed"))
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", true);
				}
				else
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", false);
				}
				
			}
			else
			{
				// Leaving before release undoes the toggle made in OnMouseDown, and a later
				// OnMouseUp sees wasClicked false, so the speed stays unchanged.
				if (gameObject.GetComponent<Animator>().GetBool("pressed"))
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", false);
				}
				else
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", true);
				}
			}
			
			wasClicked = false;
		}
	}
}
