/*
 * On the first Zombie1 entry, opens the sibling Door's animator and plays a sound. On every
 * Zombie1 entry, clears the zombie's special-action animation flags and resets its aktuelleAktion
 * to "normal".
 */
using UnityEngine;

public class DoorOpenScript : MonoBehaviour {

	/// <summary>
	/// Set on the first Zombie1 entry, so the door animation and sound fire once per instance while
	/// later zombies are still reset.
	/// </summary>
	private bool triggered;

	void OnTriggerEnter2D (Collider2D other){
        if (triggered == false && other.gameObject.name == "Zombie1"){
			transform.parent.FindChild("Door").gameObject.GetComponent<Animator>().SetTrigger("open");
			triggered = true;
      if(PlayerPrefs.GetInt("SoundAnAus") == 1){
			GetComponent<AudioSource>().Play ();
      }
        }
		if (other.gameObject.name == "Zombie1"){
			other.gameObject.GetComponent<Animator>().SetBool("graben", false);
			other.gameObject.GetComponent<Animator>().SetBool("klettern", false);
			other.gameObject.GetComponent<Animator>().SetBool("hacken", false);
			other.gameObject.GetComponent<Animator>().SetBool("build", false);
			other.gameObject.GetComponent<Animator>().SetBool("fliegen", false);
			other.gameObject.GetComponent<zombie>().aktuelleAktion = "normal";
		}
    }
}
