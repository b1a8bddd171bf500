/*
 * A button that, when released after a press on it, sets time scale back to 1 and loads the scene
 * numbered one above the current one. When the click sound plays, the load goes through a 0.2 s
 * Invoke.
 */
using UnityEngine;

public class LoadNextLevel : MonoBehaviour {

	private bool wasClicked;
	private int levelNameInt;
	private string levelName;
	public AudioClip audioFile;

	// Use this for initialization
	void Start ()
	{		
		gameObject.GetComponent<Animator>().SetBool("pressed", false);		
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

			// This is set before Invoke, whose delay runs in scaled time and would be halved at
			// fast-forward speed 2.
			Time.timeScale = 1;	

			if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			{
				AudioSource.PlayClipAtPoint(audioFile, transform.position);
				Invoke("nextStep", 0.2f);
			}
			else
			{
				levelName = Application.loadedLevelName;
				// Scene names must be "Level" plus a number: "Level7" yields 7, then 8, and loads
				// "Level8"; any other name makes int.Parse throw.
				levelNameInt = int.Parse(levelName.Substring(5, levelName.Length-5));					
				levelNameInt++;		
				levelName = "Level" + levelNameInt;
				Application.LoadLevel(levelName);
			}
		}			
	}

	private void nextStep()
	{
		levelName = Application.loadedLevelName;
		levelNameInt = int.Parse(levelName.Substring(5, levelName.Length-5));					
		levelNameInt++;		
		levelName = "Level" + levelNameInt;
		Application.LoadLevel(levelName);
	}
	
	private void OnMouseExit()
	{
		wasClicked = false;		
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
