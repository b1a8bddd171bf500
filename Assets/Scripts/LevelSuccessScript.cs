/*
 * Builds the level-complete screen when this component starts. It restores normal time, optionally
 * plays a sound, removes the in-level controls, and copies the remaining time and zombie count
 * from the LevelController on the main camera into two texts before removing that controller. It
 * then picks one to three stars from the count against its target and the seconds left, and
 * triggers that many star animations. It records progress in PlayerPrefs: "levelGeschafft" holds
 * the highest level number reached and "starsLevel" holds the star count per level, indexed by
 * level number minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSuccessScript : MonoBehaviour
{
	string uebrigeStunden;
	string uebrigeMinuten;
	string uebrigeSekunden;
	string zombiesImHausStr;
	string zombiesImHausZielStr;
	/// <summary>
	/// Remaining time reduced to whole seconds; the star thresholds below compare against this
	/// value.
	/// </summary>
	int uebrigeZeitInSekunden;
	int levelNameInt;
	string levelName;
	Text zeitTxt;
	Text counterTxt;

	void Start ()
	{
		zeitTxt     = GameObject.Find("ZeitTextSuccess").GetComponent<Text>();
		counterTxt  = GameObject.Find("CounterTextSuccess").GetComponent<Text>();
		// Sets the time scale back to 1, so the star animators and audio run at normal speed even
		// if gameplay changed it.
		Time.timeScale = 1;
		// The sound plays only when this setting is exactly 1; a missing key reads as 0 and stays
		// silent.
		if(PlayerPrefs.GetInt("SoundAnAus") == 1)
		{
			GetComponent<AudioSource>().Play(); 
		}
		Destroy (GameObject.Find("TimePref"));
		Destroy (GameObject.Find("Counter"));
		Destroy (GameObject.Find("DigActionBtn"));
		Destroy (GameObject.Find("StopActionBtn"));
		Destroy (GameObject.Find("KletterActionBtn"));
		Destroy (GameObject.Find("ExplodeActionBtn"));
		Destroy (GameObject.Find("vDigActionBtn"));
		Destroy (GameObject.Find("FliegenActionBtn"));
		Destroy (GameObject.Find("HackerActionBtn"));
		Destroy (GameObject.Find("BuilderActionBtn"));
		Destroy (GameObject.Find("ReloadBtn"));
		Destroy (GameObject.Find("prev"));
		Destroy (GameObject.Find("PauseBtn"));
		Destroy (GameObject.Find("VorspulenBtn"));
		Destroy (GameObject.Find("LevelUIElements"));
		if(GameObject.Find("HinweisBtn") != null)
		{
			Destroy (GameObject.Find("HinweisBtn"));
		}
		if(GameObject.Find("Video") != null)
		{
			Destroy (GameObject.Find("Video"));
		}

		// The values must be read before the controller is destroyed below. int.Parse throws on
		// any string that is not numeric, so the hour, minute and second strings must hold plain
		// digits.
		uebrigeStunden = Camera.main.GetComponent<LevelController>().hoursStr;
		uebrigeMinuten = Camera.main.GetComponent<LevelController>().minsStr;
		uebrigeSekunden = Camera.main.GetComponent<LevelController>().secsStr;
		zombiesImHausStr = Camera.main.GetComponent<LevelController>().zombiesImHaus.ToString();
		zombiesImHausZielStr = Camera.main.GetComponent<LevelController>().zombiesImHausZiel.ToString();
		// Example: "0", "01", "30" gives 0*3600 + 1*60 + 30 = 90 seconds.
		uebrigeZeitInSekunden = int.Parse(uebrigeStunden) * 60 * 60 + int.Parse(uebrigeMinuten) * 60 + int.Parse(uebrigeSekunden);

		zeitTxt.text = uebrigeStunden + ":" + uebrigeMinuten + ":" + uebrigeSekunden;
		counterTxt.text = zombiesImHausStr + " / " + zombiesImHausZielStr;

		// The controller is removed only after its values have been copied.
		if(Camera.main.GetComponent<LevelController>() != null)
		{
			Destroy(Camera.main.GetComponent<LevelController>());
		}

		// Three stars require strictly more zombies than the target and more than 20 seconds left.
		if(int.Parse(zombiesImHausStr) > int.Parse(zombiesImHausZielStr) && uebrigeZeitInSekunden > 20)
		{
			GameObject.FindGameObjectWithTag("Star1").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			GameObject.FindGameObjectWithTag("Star2").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			GameObject.FindGameObjectWithTag("Star3").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			if(PlayerPrefs.HasKey("levelGeschafft"))
			{
				int level			= PlayerPrefs.GetInt ("levelGeschafft");
				int[] stars;
				stars				= PlayerPrefsX.GetIntArray("starsLevel");
				levelName			= Application.loadedLevelName;
				// The level number is taken from the scene name after its first five characters.
				// For example, "Level12" gives 12; any other prefix length would break the parse.
				levelNameInt		= int.Parse(levelName.Substring(5, levelName.Length - 5));
				// When this is a new highest level, one entry is appended to the end of the array.
				// It lands at index levelNameInt - 1 only if the array already held exactly
				// levelNameInt - 1 entries.
				if(level < levelNameInt)
				{
					level			= levelNameInt;
					int[] myList = new int[stars.Length + 1];
					int i = 0;
					for(i = 0; i < stars.Length; i++)
					{
						myList[i]	= stars[i];
					}
					myList[i]		= 3;
					PlayerPrefsX.SetIntArray("starsLevel", myList);
				} else if(stars[levelNameInt - 1] < 3 && level >= levelNameInt)
				{
					stars[levelNameInt -1] = 3;
					PlayerPrefsX.SetIntArray("starsLevel", stars);
				}
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefs.Save();
			} else
			{
				// The first completion ever stores level 1 and a single-entry array, whatever the
				// scene's number.
				int level		= 1;
				int[] stars		= {3};
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefsX.SetIntArray("starsLevel", stars);
				PlayerPrefs.Save();
			}
		} else if(int.Parse(zombiesImHausStr) == int.Parse(zombiesImHausZielStr) && uebrigeZeitInSekunden > 20 &&
		          (Application.loadedLevelName == "Level44" || Application.loadedLevelName == "Level53" || Application.loadedLevelName == "Level54"))
		{
			GameObject.FindGameObjectWithTag("Star1").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			GameObject.FindGameObjectWithTag("Star2").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			GameObject.FindGameObjectWithTag("Star3").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			if(PlayerPrefs.HasKey("levelGeschafft"))
			{
				int level			= PlayerPrefs.GetInt ("levelGeschafft");
				int[] stars;
				stars				= PlayerPrefsX.GetIntArray("starsLevel");
				levelName			= Application.loadedLevelName;
				levelNameInt		= int.Parse(levelName.Substring(5, levelName.Length - 5));
				if(level < levelNameInt)
				{
					level			= levelNameInt;
					int[] myList = new int[stars.Length + 1];
					int i = 0;
					for(i = 0; i < stars.Length; i++)
					{
						myList[i]	= stars[i];
					}
					myList[i]		= 3;
					PlayerPrefsX.SetIntArray("starsLevel", myList);
				} else if(stars[levelNameInt - 1] < 3 && level >= levelNameInt)
				{
					stars[levelNameInt -1] = 3;
					PlayerPrefsX.SetIntArray("starsLevel", stars);
				}
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefs.Save();
			} else
			{
				int level		= 1;
				int[] stars		= {3};
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefsX.SetIntArray("starsLevel", stars);
				PlayerPrefs.Save();
			}
		} else if(int.Parse(zombiesImHausStr) >= int.Parse(zombiesImHausZielStr) && uebrigeZeitInSekunden > 5)
		{
			GameObject.FindGameObjectWithTag("Star1").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			GameObject.FindGameObjectWithTag("Star2").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			if(PlayerPrefs.HasKey("levelGeschafft"))
			{
				int level			= PlayerPrefs.GetInt ("levelGeschafft");
				int[] stars;
				stars				= PlayerPrefsX.GetIntArray("starsLevel");
				levelName			= Application.loadedLevelName;
				levelNameInt		= int.Parse(levelName.Substring(5, levelName.Length - 5));
				if(level < levelNameInt)
				{
					level			= levelNameInt;
					int[] myList = new int[stars.Length + 1];
					int i = 0;
					for(i = 0; i < stars.Length; i++)
					{
						myList[i]	= stars[i];
					}
					myList[i]		= 2;
					PlayerPrefsX.SetIntArray("starsLevel", myList);
				} else if(stars[levelNameInt - 1] < 2 && level >= levelNameInt)
				{
					stars[levelNameInt -1] = 2;
					PlayerPrefsX.SetIntArray("starsLevel", stars);
				}
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefs.Save();
			} else
			{
				int level		= 1;
				int[] stars		= {2};
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefsX.SetIntArray("starsLevel", stars);
				PlayerPrefs.Save();
			}
		} else
		{
			// Every remaining case gets one star. Here a replay never rewrites the stored count;
			// only a new highest level appends an entry of 1.
			GameObject.FindGameObjectWithTag("Star1").GetComponent<Animator>().SetTrigger("ShowSuccessStar");
			if(PlayerPrefs.HasKey("levelGeschafft"))
			{
				int level			= PlayerPrefs.GetInt ("levelGeschafft");
				int[] stars;
				stars				= PlayerPrefsX.GetIntArray("starsLevel");
				levelName			= Application.loadedLevelName;
				levelNameInt		= int.Parse(levelName.Substring(5, levelName.Length - 5));
				if(level < levelNameInt)
				{
					level			= levelNameInt;
					int[] myList = new int[stars.Length + 1];
					int i = 0;
					for(i = 0; i < stars.Length; i++)
					{
						myList[i]	= stars[i];
					}
					myList[i]		= 1;
					PlayerPrefsX.SetIntArray("starsLevel", myList);
				}
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefs.Save();
			} else
			{
				int level		= 1;
				int[] stars		= {1};
				PlayerPrefs.SetInt("levelGeschafft", level);
				PlayerPrefsX.SetIntArray("starsLevel", stars);
				PlayerPrefs.Save();
			}
		}







	}

}
