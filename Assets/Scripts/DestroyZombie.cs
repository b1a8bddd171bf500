/*
 * When an object named Zombie1 leaves this trigger it is destroyed and counted on the main
 * camera's LevelController, with an optional sound.
 */
using UnityEngine;

public class DestroyZombie : MonoBehaviour {
   void OnTriggerExit2D (Collider2D other){
		if (other.gameObject.name == "Zombie1"){
			Destroy(other.gameObject);
			Camera.main.GetComponent<LevelController>().zombiesImHaus += 1;
			Camera.main.GetComponent<LevelController>().aktuelleZombieAnzahl -= 1;
      if(PlayerPrefs.GetInt("SoundAnAus") == 1){
			GetComponent<AudioSource>().Play ();
      }
		}
    }
}
