/*
 * On the first trigger entry by any collider, unlocks the Stone achievement if its key is unset,
 * starts the StoneEnemy's birth and plays a sound. Later entries do nothing because born stays
 * true.
 */
using UnityEngine;

public class StoneGeburtTrigger : MonoBehaviour {

	GameObject Stone;
	StoneEnemy StoneScript;
	private bool born = false;
	// Use this for initialization
	void Start () {
		Stone = GameObject.Find("StoneEnemy");
		StoneScript = Stone.GetComponent<StoneEnemy>();
	}
	
	void OnTriggerEnter2D (Collider2D col){
		if (born == false) {
			if (!PlayerPrefs.HasKey("StoneGolemA"))
			{
				PlayerPrefs.SetString("StoneGolemA", "unlocked");
				PlayerPrefs.Save();
				Camera.main.GetComponent<AchievementController>().setAchievement("Stone");
			}
			StoneScript.startGeburt ();
			born = true;
          if(PlayerPrefs.GetInt("SoundAnAus") == 1){
      GetComponent<AudioSource>().Play();
          }
		}	
	}
}
