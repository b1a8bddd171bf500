/*
 * A button that, when released after a press on it, resets the time scale to 1 and reloads the
 * current scene. When the click sound is on, the reload is delayed 0.2 s through Invoke.
 */
using UnityEngine;

public class ReloadLevelBtn : MonoBehaviour {

	private bool wasClicked;
	public AudioClip audioFile;
	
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
			UnityEngine.Time.timeScale = 1;	
			
			if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			{
				AudioSource.PlayClipAtPoint(audioFile, transform.position);
				Invoke("nextStep", 0.2f);
			}
			else
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
		}			
	}

	private void nextStep()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Dragging off cancels the press, so a later release does nothing.
	/// </summary>
	private void OnMouseExit()
    {
        wasClicked = false;
        gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
