/*
 * Sets up the level-lost screen. It shows the remaining time and the house counter in two labels,
 * removes the in-level controls and overlays, and hides the next-level button unless the stored
 * progress reaches the current level. Finally, it removes the LevelController component from the
 * main camera once its values have been read.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLostScript : MonoBehaviour {

	string uebrigeStunden;
	string uebrigeMinuten;
	string uebrigeSekunden;
	string zombiesImHausStr;
	string zombiesImHausZielStr;
	
	private int uebrigeZeitInSekunden;
	private int levelNameInt;
	private string levelName;
	private int levelGeschafft;
	
	Text zeitTxt;
	Text counterTxt;
	
	void Start()
	{
		zeitTxt = GameObject.Find("ZeitTextLost").GetComponent<Text>();
		counterTxt = GameObject.Find("CounterTextLost").GetComponent<Text>();

		levelGeschafft = PlayerPrefs.GetInt("levelGeschafft");
		levelName = Application.loadedLevelName;
		// This assumes five characters come before the level number in the scene name. For
		// example, "Level12" gives Substring(5, 2) = "12", which parses to 12. A name without
		// digits after those five characters makes int.Parse throw.
		levelNameInt = int.Parse(levelName.Substring(5,(levelName.Length)-5));
			// With levelGeschafft 3 and current level 5, the next button is destroyed. With
			// levelGeschafft 5 or more, it stays.
			if(levelGeschafft < levelNameInt) {
				Destroy(GameObject.Find ("next"));
			}
		
		// The time scale is set back to 1, which also cancels a doubled playback speed.
		Time.timeScale = 1;
		
		if(PlayerPrefs.GetInt("SoundAnAus")==1) {
			GetComponent<AudioSource>().Play();
		}
		
		Destroy(GameObject.Find ("TimePref"));
		Destroy(GameObject.Find ("Counter"));
		
		Destroy(GameObject.Find ("DigActionBtn"));
		Destroy(GameObject.Find ("StopActionBtn"));
		Destroy(GameObject.Find ("KletterActionBtn"));
		Destroy(GameObject.Find ("ExplodeActionBtn"));
		Destroy(GameObject.Find ("vDigActionBtn"));
		Destroy(GameObject.Find ("FliegenActionBtn"));
		Destroy(GameObject.Find ("HackerActionBtn"));
		Destroy(GameObject.Find ("BuilderActionBtn"));
		Destroy(GameObject.Find ("ReloadBtn"));
		Destroy(GameObject.Find ("prev"));
		Destroy(GameObject.Find ("PauseBtn"));
		Destroy(GameObject.Find ("VorspulenBtn"));
		
		Destroy(GameObject.Find ("LevelUIElements"));
		
		// These objects are optional, so each one is destroyed only if it exists in the scene.
		if(GameObject.Find ("HinweisBtn") != null) {
			Destroy(GameObject.Find ("HinweisBtn"));
		}
		
		if(GameObject.Find ("HinweisBtn2") != null) {
			Destroy(GameObject.Find ("HinweisBtn2"));
		}
		
		if(GameObject.Find ("Video") != null) {
			Destroy(GameObject.Find ("Video"));
		}
		
		// These values must be read before the LevelController is destroyed below.
		uebrigeStunden = Camera.main.GetComponent<LevelController>().hoursStr;
		uebrigeMinuten = Camera.main.GetComponent<LevelController>().minsStr;
		uebrigeSekunden = Camera.main.GetComponent<LevelController>().secsStr;
		zombiesImHausStr = Camera.main.GetComponent<LevelController>().zombiesImHaus.ToString();
		zombiesImHausZielStr = Camera.main.GetComponent<LevelController>().zombiesImHausZiel.ToString();
		
		// The time strings come preformatted from the LevelController and are only joined here,
		// for example "0:01:30".
		zeitTxt.text = uebrigeStunden + ":"+ uebrigeMinuten +":"+uebrigeSekunden;
		counterTxt.text = zombiesImHausStr+" / "+zombiesImHausZielStr;
		
		if(Camera.main.GetComponent<LevelController>() != null) {
			Destroy(Camera.main.GetComponent<LevelController>());
		}
		
	}
}
