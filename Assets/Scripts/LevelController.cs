/*
 * Runs one level scene. Awake reads the loaded scene name and fills in that level's countdown,
 * unit supply, zombie counts and goal from a hard-coded chain. It also raises a persistent play
 * counter that can unlock achievements, and may request an interstitial ad. Start then calls
 * invokeUpdate every 0.02 s. Each tick turns the countdown, minus time spent with pause set, into
 * an hh:mm:ss string, shows a lost or success screen when time runs out or no zombies remain, and
 * refreshes the labels. Nothing in this class changes zombiesImHaus or aktuelleZombieAnzahl after
 * Awake; their public values are read on each tick.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

	/// <summary>
	/// Countdown length in seconds for the loaded level. It stays 0 when Awake matches no level
	/// name, and then invokeUpdate never evaluates time or results.
	/// </summary>
	private float startTime;
	/// <summary>
	/// Seconds still left on the countdown, recomputed each tick. It starts large and positive so
	/// that the first tick takes the countdown branch instead of ending the level at once.
	/// </summary>
	private float elapsedTime = 99999;
	/// <summary>
	/// Whole hours, minutes and seconds split out of elapsedTime. Each is clamped to 0 when the
	/// countdown goes below zero.
	/// </summary>
	private float hours, mins, secs;
	/// <summary>
	/// Zero-padded parts of the clock, joined into the time label on every tick. Values of 10 or
	/// more are shown without padding.
	/// </summary>
	public string hoursStr, minsStr, secsStr;

	/// <summary>
	/// Prefabs spawned as children of this object when the level ends; the tick that spawns one
	/// cancels further ticks, so only one appears.
	/// </summary>
	public GameObject LevelSuccessObj;
	public GameObject LevelLostObj;

	public GameObject ZombieErklaerung;
	/// <summary>
	/// Prefabs for the two Level1 explanation steps, spawned by showFirstErklaerung and
	/// showNextErklaerung.
	/// </summary>
	public GameObject Erklaerung;
	public GameObject ErklaerungI;

	//Available
	public  int availableDigger;
	public  int availableStopper;
	public  int availableKletterer;
	public  int availableExploder;
	public  int availableVDigger;
	public  int availableFlieger;
	public  int availableHacker;
	public  int availableBuilder;
	//counter
	public  int zombiesImHaus;
	public  int zombiesImHausZiel;
	/// <summary>
	/// Zombies still in play. When it is 0 while time is left, the current tick ends the level.
	/// </summary>
	public  int aktuelleZombieAnzahl;
	/// <summary>
	/// Set per level together with aktuelleZombieAnzahl, but not always equal to it; Level1 uses 3
	/// and 2.
	/// </summary>
	public  int zombieAnzahlStart;

	/// <summary>
	/// While true, invokeUpdate skips the countdown and result checks but still refreshes the
	/// labels, and Update adds each frame's time to pauseZeit.
	/// </summary>
	public bool pause = false;
	/// <summary>
	/// Total seconds spent paused. It is added back to the countdown so that paused time does not
	/// count against the player.
	/// </summary>
	private float pauseZeit;

	/// <summary>
	/// Label references looked up by name once at the end of Awake and reused on every tick.
	/// </summary>
	private Text zeitTxt;
	private Text counterTxt;
	private Text diggerTxt;
	private Text stopperTxt;
	private Text klettererTxt;
	private Text exploderTxt;
	private Text vgraberTxt;
	private Text fallschirmTxt;
	private Text hackerTxt;
	private Text builderTxt;

	/// <summary>
	/// Removes the scene's ZombieErkl object. Only in Level1 does it then spawn the first
	/// explanation and schedule the second one 3 seconds later; in other levels only the removal
	/// happens.
	/// </summary>
	public void showFirstErklaerung(){
		Destroy(GameObject.Find ("ZombieErkl"));
		if (Application.loadedLevelName == "Level1") {
			Instantiate(Erklaerung);
			Invoke ("showNextErklaerung", 3);
		}
	}

	/// <summary>
	/// Read by showNextErklaerung when its delayed call fires. If it is true by then, the second
	/// explanation is not shown and the first one stays.
	/// </summary>
	public bool schonGedrueckt ;
	/// <summary>
	/// Swaps the first explanation for the second, unless schonGedrueckt was set during the
	/// 3-second delay.
	/// </summary>
	private void showNextErklaerung(){
		if (schonGedrueckt==false) {
			// Unity names a spawned copy after its prefab plus "(Clone)", so this finds the
			// instance that showFirstErklaerung created from Erklaerung.
			Destroy (GameObject.Find ("Erklaerung(Clone)"));
			Instantiate (ErklaerungI);
		}
	}


	/// <summary>
	/// Counts level loads in the adCounter preference and requests an interstitial on every fifth
	/// one. When the key is missing it is created as 1 with no request. After that, a stored value
	/// of 5, 10, 15 and so on triggers the request before the value is raised by one. For example,
	/// a stored 4 becomes 5 with no request, and on the next load 5 requests and becomes 6. All of
	/// this is skipped when the noAds key exists.
	/// </summary>
	private void interstititalHandler(){
		if(!PlayerPrefs.HasKey("noAds")){
			if (PlayerPrefs.HasKey("adCounter")){
				int tempInt = PlayerPrefs.GetInt ("adCounter");
				if((tempInt % 5)==0){
					AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
					tempInt++;
					PlayerPrefs.SetInt ("adCounter",tempInt);
					// Each branch saves at once, so the count persists even if the scene is left
					// before any later save.
					PlayerPrefs.Save();
				}else{
					tempInt++;
					PlayerPrefs.SetInt("adCounter",tempInt);
					PlayerPrefs.Save();
				}
			}else{
				// No counter stored yet: counting starts at 1 and no ad is requested on this load.
				int tempInt =1;
				PlayerPrefs.SetInt("adCounter",tempInt);
				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// Runs before Start. It sets the level's numbers from the scene name, updates the play counter
	/// and achievements, and caches the label Text components. The label objects and the hint
	/// buttons used by Level1 to Level8 must exist and be active. GameObject.Find returns null for
	/// missing or inactive objects, and the chained GetComponent call would then throw.
	/// </summary>
	void Awake () {
		// Number of level loads across sessions. It is read from CountBesuche, raised by one only
		// when the scene name matches a level below, and written back after the achievement
		// checks.
		int countBesuche = 0;
		if (PlayerPrefs.HasKey ("CountBesuche")) {
			countBesuche = PlayerPrefs.GetInt ("CountBesuche");
		}
		// The menu and loading scenes do not advance the ad counter.
		if (Application.loadedLevelName != "Menu" && Application.loadedLevelName != "Loading") {
			interstititalHandler();
		}
		// Each branch sets one level's countdown seconds, unit supply, zombie counts and goal, and
		// resets zombiesImHaus to 0. Level1 to Level8 also switch on a hint animation.
		if (Application.loadedLevelName == "Level1") {
			countBesuche++;
			// 140 seconds, which the clock shows as 00:02:20 on the first tick.
			startTime = 140;
			availableDigger=5;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=0;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 3;
			zombieAnzahlStart = 2;
			zombiesImHaus = 0;
			zombiesImHausZiel = 2;
			// Sets an Animator bool on HinweisBtn to play this level's hint. The parameter name
			// differs per level, so the button's animator must define each name used.
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisDigger",true);
		} else if (Application.loadedLevelName == "Level2") {
			countBesuche++;
			startTime = 118;
			availableDigger=0;
			availableStopper=1;
			availableKletterer=0;
			availableExploder=1;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 11;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisStopper",true);
		} else if (Application.loadedLevelName == "Level3") {
			countBesuche++;
			startTime = 110;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=6;
			availableExploder=0;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 6;
			zombieAnzahlStart = 5;
			zombiesImHaus = 0;
			zombiesImHausZiel = 3;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisKletterer",true);
		} else if (Application.loadedLevelName == "Level4") {
			countBesuche++;
			startTime = 105;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=11;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 11;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisExplosion",true);
		} else if (Application.loadedLevelName == "Level5") {
			countBesuche++;
			startTime = 110;
			availableDigger=0;
			availableStopper=1;
			availableKletterer=0;
			availableExploder=1;
			availableFlieger=0;
			availableVDigger=1;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 7;
			zombieAnzahlStart = 6;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisVDigger",true);
		}else if (Application.loadedLevelName == "Level6") {
			countBesuche++;
			startTime = 100;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=6;
			availableExploder=0;
			availableFlieger=6;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 6;
			zombieAnzahlStart = 5;
			zombiesImHaus = 0;
			zombiesImHausZiel = 2;
			// Level6 drives two hint buttons, the second through HinweisBtn2, so that object is
			// needed only in this scene.
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisSchirm",true);
			GameObject.Find ("HinweisBtn2").GetComponent<Animator>().SetBool("HinweisKletterer",true);
		}else if (Application.loadedLevelName == "Level7") {
			countBesuche++;
			startTime = 105;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=0;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=1;
			availableBuilder=0;
			aktuelleZombieAnzahl = 12;
			zombieAnzahlStart = 11;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisHacker",true);
		}else if (Application.loadedLevelName == "Level8") {
			countBesuche++;
			startTime = 100;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=0;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=3;
			aktuelleZombieAnzahl = 12;
			zombieAnzahlStart = 11;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
			GameObject.Find ("HinweisBtn").GetComponent<Animator>().SetBool("HinweisBuilder",true);
		}else if (Application.loadedLevelName == "Level9") {
			// From Level9 on, no hint buttons are touched, so those scenes do not need HinweisBtn.
			countBesuche++;
			startTime = 125;
			availableDigger=2;
			availableStopper=1;
			availableKletterer=1;
			availableExploder=1;
			availableFlieger=2;
			availableVDigger=0;
			availableHacker=2;
			availableBuilder=3;
			aktuelleZombieAnzahl = 11;
			zombieAnzahlStart = 11;
			zombiesImHaus = 0;
			zombiesImHausZiel = 10;
		}else if (Application.loadedLevelName == "Level10") {
			countBesuche++;
			startTime = 155;
			availableDigger=2;
			availableStopper=0;
			availableKletterer=1;
			availableExploder=0;
			availableFlieger=1;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=3;
			aktuelleZombieAnzahl = 11;
			zombieAnzahlStart = 11;
			zombiesImHaus = 0;
			zombiesImHausZiel = 10;
		}else if (Application.loadedLevelName == "Level11") {
			countBesuche++;
			startTime = 155;
			availableDigger=0;
			availableStopper=1;
			availableKletterer=0;
			availableExploder=1;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=7;
			aktuelleZombieAnzahl = 8;
			zombieAnzahlStart = 8;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level12") {
			countBesuche++;
			startTime = 105;
			availableDigger=2;
			availableStopper=1;
			availableKletterer=0;
			availableExploder=1;
			availableFlieger=7;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 8;
			zombieAnzahlStart = 4;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level13") {
			countBesuche++;
			startTime = 140;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=5;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=10;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level14") {
			countBesuche++;
			startTime = 135;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=5;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=0;
			aktuelleZombieAnzahl = 8;
			zombieAnzahlStart = 8;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level15") {
			countBesuche++;
			startTime = 140;
			availableDigger=1;
			availableStopper=6;
			availableKletterer=5;
			availableExploder=6;
			availableFlieger=5;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=12;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level16") {
			countBesuche++;
			startTime = 140;
			availableDigger=0;
			availableStopper=6;
			availableKletterer=0;
			availableExploder=6;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 2;
		}else if (Application.loadedLevelName == "Level17") {
			countBesuche++;
			startTime = 140;
			availableDigger=3;
			availableStopper=6;
			availableKletterer=0;
			availableExploder=0;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=5;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 4;
		}else if (Application.loadedLevelName == "Level18") {
			countBesuche++;
			startTime = 105;
			availableDigger=5;
			availableStopper=6;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=5;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 4;
		}else if (Application.loadedLevelName == "Level19") {
			countBesuche++;
			startTime = 85;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=5;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=6;
			aktuelleZombieAnzahl = 2;
			zombieAnzahlStart = 2;
			zombiesImHaus = 0;
			zombiesImHausZiel = 1;
		}else if (Application.loadedLevelName == "Level20") {
			countBesuche++;
			startTime = 150;
			availableDigger=5;
			availableStopper=3;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=2;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=6;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level21") {
			countBesuche++;
			startTime = 235;
			availableDigger=5;
			availableStopper=4;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=2;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=12;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level22") {
			countBesuche++;
			startTime = 235;
			availableDigger=5;
			availableStopper=4;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=2;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=15;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level23") {
			countBesuche++;
			startTime = 45;
			availableDigger=5;
			availableStopper=4;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=2;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=15;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level24") {
			countBesuche++;
			startTime = 120;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=1;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level25") {
			countBesuche++;
			startTime = 120;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=0;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=25;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level26") {
			countBesuche++;
			startTime = 160;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=25;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level27") {
			countBesuche++;
			startTime = 190;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=25;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level28") {
			countBesuche++;
			startTime = 160;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level29") {
			countBesuche++;
			startTime = 130;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=0;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level30") {
			countBesuche++;
			startTime = 210;
			availableDigger=20;
			availableStopper=20;
			availableKletterer=20;
			availableExploder=20;
			availableFlieger=20;
			availableVDigger=20;
			availableHacker=20;
			availableBuilder=20;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level31") {
			countBesuche++;
			startTime = 210;
			availableDigger=20;
			availableStopper=20;
			availableKletterer=20;
			availableExploder=20;
			availableFlieger=3;
			availableVDigger=20;
			availableHacker=20;
			availableBuilder=20;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level32") {
			countBesuche++;
			startTime = 120;
			availableDigger=20;
			availableStopper=20;
			availableKletterer=3;
			availableExploder=20;
			availableFlieger=3;
			availableVDigger=20;
			availableHacker=20;
			availableBuilder=0;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level33") {
			countBesuche++;
			startTime = 155;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=2;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=10;
			aktuelleZombieAnzahl = 8;
			zombieAnzahlStart = 4;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level34") {
			countBesuche++;
			startTime = 190;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=0;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=15;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level35") {
			countBesuche++;
			startTime = 130;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=0;
			availableExploder=10;
			availableFlieger=10;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level36") {
			countBesuche++;
			startTime = 65;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=2;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level37") {
			countBesuche++;
			startTime = 80;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=2;
			availableFlieger=0;
			availableVDigger=1;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level38") {
			countBesuche++;
			startTime = 160;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=2;
			availableExploder=10;
			availableFlieger=2;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level39") {
			countBesuche++;
			startTime = 200;
			availableDigger=10;
			availableStopper=1;
			availableKletterer=0;
			availableExploder=1;
			availableFlieger=1;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level40") {
			countBesuche++;
			startTime = 200;
			availableDigger=10;
			availableStopper=10;
			availableKletterer=10;
			availableExploder=10;
			availableFlieger=1;
			availableVDigger=10;
			availableHacker=10;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level41") {
			countBesuche++;
			startTime = 200;
			availableDigger=1;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=15;
			availableFlieger=1;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=20;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level42") {
			countBesuche++;
			startTime = 110;
			availableDigger=1;
			availableStopper=1;
			availableKletterer=1;
			availableExploder=15;
			availableFlieger=1;
			availableVDigger=1;
			availableHacker=1;
			availableBuilder=1;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level43") {
			countBesuche++;
			startTime = 80;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=5;
			availableExploder=5;
			availableFlieger=5;
			availableVDigger=5;
			availableHacker=5;
			availableBuilder=3;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level44") {
			countBesuche++;
			startTime = 80;
			availableDigger=2;
			availableStopper=2;
			availableKletterer=2;
			availableExploder=2;
			availableFlieger=2;
			availableVDigger=2;
			availableHacker=2;
			availableBuilder=2;
			aktuelleZombieAnzahl = 12;
			zombieAnzahlStart = 12;
			zombiesImHaus = 0;
			zombiesImHausZiel = 12;
		}else if (Application.loadedLevelName == "Level45") {
			countBesuche++;
			startTime = 175;
			availableDigger=3;
			availableStopper=3;
			availableKletterer=3;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=3;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level46") {
			countBesuche++;
			startTime = 100;
			availableDigger=3;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=0;
			aktuelleZombieAnzahl = 15;
			zombieAnzahlStart = 5;
			zombiesImHaus = 0;
			zombiesImHausZiel = 12;
		}else if (Application.loadedLevelName == "Level47") {
			countBesuche++;
			startTime = 180;
			availableDigger=1;
			availableStopper=0;
			availableKletterer=1;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=1;
			availableHacker=1;
			availableBuilder=4;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 9;
		}else if (Application.loadedLevelName == "Level48") {
			countBesuche++;
			startTime = 180;
			availableDigger=3;
			availableStopper=3;
			availableKletterer=3;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=4;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 5;
			zombiesImHaus = 0;
			zombiesImHausZiel = 6;
		}else if (Application.loadedLevelName == "Level49") {
			countBesuche++;
			startTime = 180;
			availableDigger=3;
			availableStopper=0;
			availableKletterer=3;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=9;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 9;
		}else if (Application.loadedLevelName == "Level50") {
			countBesuche++;
			startTime = 180;
			availableDigger=3;
			availableStopper=1;
			availableKletterer=3;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=9;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 5;
			zombiesImHaus = 0;
			zombiesImHausZiel = 8;
		}else if (Application.loadedLevelName == "Level51") {
			countBesuche++;
			startTime = 180;
			availableDigger=3;
			availableStopper=3;
			availableKletterer=3;
			availableExploder=3;
			availableFlieger=3;
			availableVDigger=3;
			availableHacker=3;
			availableBuilder=15;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level52") {
			countBesuche++;
			startTime = 100;
			availableDigger=5;
			availableStopper=3;
			availableKletterer=0;
			availableExploder=3;
			availableFlieger=0;
			availableVDigger=1;
			availableHacker=0;
			availableBuilder=0;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 3;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level53") {
			countBesuche++;
			startTime = 100;
			availableDigger=1;
			availableStopper=5;
			availableKletterer=2;
			availableExploder=5;
			availableFlieger=1;
			availableVDigger=2;
			availableHacker=1;
			availableBuilder=2;
			aktuelleZombieAnzahl = 9;
			zombieAnzahlStart = 9;
			zombiesImHaus = 0;
			zombiesImHausZiel = 9;
		}else if (Application.loadedLevelName == "Level54") {
			countBesuche++;
			startTime = 105;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=0;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=5;
			availableHacker=1;
			availableBuilder=8;
			aktuelleZombieAnzahl = 4;
			zombieAnzahlStart = 4;
			zombiesImHaus = 0;
			zombiesImHausZiel = 4;
		}else if (Application.loadedLevelName == "Level55") {
			countBesuche++;
			startTime = 145;
			availableDigger=5;
			availableStopper=5;
			availableKletterer=0;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=5;
			availableHacker=1;
			availableBuilder=8;
			aktuelleZombieAnzahl = 8;
			zombieAnzahlStart = 8;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level56") {
			countBesuche++;
			startTime = 145;
			availableDigger=2;
			availableStopper=3;
			availableKletterer=2;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=5;
			availableHacker=1;
			availableBuilder=1;
			aktuelleZombieAnzahl = 14;
			zombieAnzahlStart = 14;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}else if (Application.loadedLevelName == "Level57") {
			countBesuche++;
			startTime = 195;
			availableDigger=0;
			availableStopper=1;
			availableKletterer=3;
			availableExploder=5;
			availableFlieger=1;
			availableVDigger=5;
			availableHacker=1;
			availableBuilder=10;
			aktuelleZombieAnzahl = 10;
			zombieAnzahlStart = 10;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level58") {
			countBesuche++;
			startTime = 105;
			availableDigger=0;
			availableStopper=1;
			availableKletterer=3;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=1;
			availableHacker=1;
			availableBuilder=3;
			aktuelleZombieAnzahl = 12;
			zombieAnzahlStart = 12;
			zombiesImHaus = 0;
			zombiesImHausZiel = 7;
		}else if (Application.loadedLevelName == "Level59") {
			countBesuche++;
			startTime = 105;
			availableDigger=0;
			availableStopper=0;
			availableKletterer=0;
			availableExploder=5;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=4;
			aktuelleZombieAnzahl = 6;
			zombieAnzahlStart = 6;
			zombiesImHaus = 0;
			zombiesImHausZiel = 3;
		}else if (Application.loadedLevelName == "Level60") {
			countBesuche++;
			startTime = 105;
			availableDigger=0;
			availableStopper=20;
			availableKletterer=0;
			availableExploder=20;
			availableFlieger=0;
			availableVDigger=0;
			availableHacker=0;
			availableBuilder=20;
			aktuelleZombieAnzahl = 6;
			zombieAnzahlStart = 6;
			zombiesImHaus = 0;
			zombiesImHausZiel = 5;
		}
		// The else-if chain unlocks at most one achievement per load, and each unlock stores a
		// flag key so it is granted only once. For example, with countBesuche at 25 and no flags
		// stored, this load unlocks GamerI and the next load unlocks GamerII. Camera.main must
		// carry an AchievementController.
		if (countBesuche>9 && !PlayerPrefs.HasKey("TenGamesA")) {
			PlayerPrefs.SetString("TenGamesA","unlocked");
			PlayerPrefs.Save();
			Camera.main.GetComponent<AchievementController>().setAchievement("GamerI");
		}else if (countBesuche>19 && !PlayerPrefs.HasKey("TwentyGamesA")) {
			PlayerPrefs.SetString("TwentyGamesA","unlocked");
			PlayerPrefs.Save();
			Camera.main.GetComponent<AchievementController>().setAchievement("GamerII");
		}else if (countBesuche>49 && !PlayerPrefs.HasKey("FiftyGamesA")) {
			PlayerPrefs.SetString("FiftyGamesA","unlocked");
			PlayerPrefs.Save();
			Camera.main.GetComponent<AchievementController>().setAchievement("GamerIII");
		}
		// Written even when no level matched; in that case the stored value is unchanged.
		PlayerPrefs.SetInt ("CountBesuche", countBesuche);
		PlayerPrefs.Save ();
		// Cached here so that invokeUpdate, which runs nominally every 0.02 s, does not search the
		// scene.
		zeitTxt = GameObject.Find ("ZeitText").GetComponent<Text>();
		counterTxt = GameObject.Find ("CounterText").GetComponent<Text>();
		diggerTxt = GameObject.Find ("DiggerText").GetComponent<Text>();
		stopperTxt = GameObject.Find ("StopperText").GetComponent<Text>();
		klettererTxt = GameObject.Find ("KlettererText").GetComponent<Text>();
		exploderTxt = GameObject.Find ("ExploderText").GetComponent<Text>();
		vgraberTxt = GameObject.Find ("vGraberText").GetComponent<Text>();
		fallschirmTxt = GameObject.Find ("FallschirmText").GetComponent<Text>();
		hackerTxt = GameObject.Find ("HackerText").GetComponent<Text>();
		builderTxt = GameObject.Find ("BuilderText").GetComponent<Text>();
	}

	/// <summary>
	/// Starts the level tick 0.02 s after Start and repeats it every 0.02 s until a result is
	/// shown, at which point invokeUpdate cancels it.
	/// </summary>
	void Start () {
		InvokeRepeating ("invokeUpdate", 0.02f, 0.02f);
	}

	/// <summary>
	/// Only tracks paused time; invokeUpdate advances the countdown itself.
	/// </summary>
	void Update () {
		if(pause){
			pauseZeit += Time.deltaTime;
		}
	}

	/// <summary>
	/// One level tick. It computes the remaining time and clock text, decides a result when time is
	/// up or no zombies are left, and then always writes all labels. A time-out result comes on the
	/// tick after elapsedTime reaches 0 or below, because the check uses the value stored by the
	/// previous tick.
	/// </summary>
	void invokeUpdate () {
		// Nothing but the labels is updated while paused, or when no level set startTime.
		if ((!pause) && (startTime > 0)) {
			if (elapsedTime <= 0) {
				if (zombiesImHaus < zombiesImHausZiel) {
					// Cancelling stops later ticks so that the result screen is spawned once. The
					// rest of this tick still runs and refreshes the labels.
					CancelInvoke ("invokeUpdate");
					// Shows the interstitial only if one has finished loading; otherwise the
					// result screen appears without it.
					if(AdMobAndroid.isInterstitalReady()){
						AdMobAndroid.displayInterstital();
					}
					// Placed at this object's x and y but at the prefab's own z and rotation, then
					// parented to this object.
					GameObject levelLost = (GameObject)Instantiate(LevelLostObj, new Vector3(transform.position.x, transform.position.y, LevelLostObj.transform.position.z), LevelLostObj.transform.rotation);
					levelLost.transform.parent = gameObject.transform;
				} else {
					CancelInvoke ("invokeUpdate");
					if(AdMobAndroid.isInterstitalReady()){
						AdMobAndroid.displayInterstital();
					}
					GameObject levelSuccess = (GameObject)Instantiate(LevelSuccessObj, new Vector3(transform.position.x, transform.position.y, LevelSuccessObj.transform.position.z), LevelSuccessObj.transform.rotation);
					levelSuccess.transform.parent = gameObject.transform;
				}
			} else {
				// Remaining seconds are the level time, minus whole seconds since the scene
				// loaded, plus paused time. For startTime 140, 30.7 s loaded and 5.4 s paused: 140
				// - 30 + 5.4 = 115.4. That gives 0 h, 1 min and floor(55.4) = 55 s, shown as
				// 00:01:55.
				elapsedTime = startTime - (int)Time.timeSinceLevelLoad + pauseZeit;
				hours = Mathf.Floor((elapsedTime) / 3600);
				// Takes the remainder within the hour first, so minutes stay below 60 even for
				// countdowns longer than an hour.
				mins = Mathf.Floor((elapsedTime % 3600) / 60);
				secs = Mathf.Floor((elapsedTime) % 60);
				// Pads single-digit values; for example, 7 becomes "07" while 12 stays "12".
				if (hours < 10) {
					hoursStr = "0" + hours.ToString ();
				} else {
					hoursStr = hours.ToString ();
				}
				if (mins < 10) {
					minsStr = "0" + mins.ToString ();
				} else {
					minsStr = mins.ToString ();
				}
				if (secs < 10) {
					secsStr = "0" + secs.ToString ();
				} else {
					secsStr = secs.ToString ();
				}
				// On the last tick elapsedTime can drop below 0. For -1, the floors give -1 for
				// all three parts and the padding above yields "0-1". Each part is therefore reset
				// to 0 and re-padded, showing 00:00:00.
				if (hours<0) {
					hours=0;
					hoursStr = "0" + hours.ToString ();
				}
				if (mins<0) {
					mins=0;
					minsStr = "0" + mins.ToString ();
				}
				if (secs<0) {
					secs=0;
					secsStr = "0" + secs.ToString ();
				}
			}
			// Once no time is left, the time branch above gives the result instead, so only one
			// result screen appears; keep the two checks consistent when changing either one.
			if (aktuelleZombieAnzahl==0 && elapsedTime > 0) {
				// The same comparison as the time-out branch, written the other way round: fewer
				// zombies in the house than the goal loses, and reaching or passing it wins.
				if (zombiesImHausZiel > zombiesImHaus) {
					CancelInvoke ("invokeUpdate");
					if(AdMobAndroid.isInterstitalReady()){
						AdMobAndroid.displayInterstital();
					}
					GameObject levelLost = (GameObject)Instantiate(LevelLostObj, new Vector3(transform.position.x, transform.position.y, LevelLostObj.transform.position.z), LevelLostObj.transform.rotation);
					levelLost.transform.parent = gameObject.transform;
				} else {
					CancelInvoke ("invokeUpdate");
					if(AdMobAndroid.isInterstitalReady()){
						AdMobAndroid.displayInterstital();
					}
					GameObject levelSuccess = (GameObject)Instantiate(LevelSuccessObj, new Vector3(transform.position.x, transform.position.y, LevelSuccessObj.transform.position.z), LevelSuccessObj.transform.rotation);
					levelSuccess.transform.parent = gameObject.transform;
				}
			}
		} 
		// Runs on every tick, including paused ones and the tick that ends the level, so the
		// labels always show the latest counters.
		zeitTxt.text = hoursStr + ":" + minsStr + ":" + secsStr;
		counterTxt.text = zombiesImHaus.ToString()+" / "+zombiesImHausZiel.ToString();
		diggerTxt.text = availableDigger.ToString();
		stopperTxt.text = availableStopper.ToString();
		klettererTxt.text = availableKletterer.ToString();
		exploderTxt.text = availableExploder.ToString();
		vgraberTxt.text = availableVDigger.ToString();
		fallschirmTxt.text = availableFlieger.ToString();
		hackerTxt.text = availableHacker.ToString();
		builderTxt.text = availableBuilder.ToString();
	}
}
