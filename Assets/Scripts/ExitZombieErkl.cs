/*
 * Freezes the level while an explanation is on screen and resumes it when this button is pressed
 * and released. Start pauses every object tagged Zombie or Spawner and the LevelController on the
 * main camera. A completed click clears each of those pause flags, plays a sound when sound is
 * switched on, and then asks the LevelController to show its first explanation.
 */
using UnityEngine;

public class ExitZombieErkl : MonoBehaviour
{   
	bool wasClicked;	// checks if the MouseUp is registered on this collider
	GameObject[] zombiesArr;
	GameObject[] SpawnerArr;
	
	// Sound
	public AudioClip audioFile; 
	// Menu
	public GameObject menuItems;
	
	// Use this for initialization
	void Start () {
		
		zombiesArr = GameObject.FindGameObjectsWithTag("Zombie");
		for(int i=0;i<zombiesArr.Length;i++) {
			// Pausing takes three steps: the zombie's own flag, its Animator, and its physics.
			zombiesArr[i].GetComponent<zombie>().pause=true;
			zombiesArr[i].GetComponent<Animator>().enabled = false;
			// Zombies with playExplosion set keep their Rigidbody2D as it is. All others are made
			// kinematic so physics stops moving them while paused.
			if(!zombiesArr[i].GetComponent<zombie>().playExplosion) {
				zombiesArr[i].GetComponent<Rigidbody2D>().isKinematic = true;
			}			
			// Only zombies whose posZaehler lies between 1 and 22 have their climbing paused. For
			// example, a posZaehler of 0 or 23 skips this call.
			if(zombiesArr[i].GetComponent<zombie>().posZaehler > 0 && zombiesArr[i].GetComponent<zombie>().posZaehler <= 22) {
				zombiesArr[i].GetComponent<zombie>().setKletternPause(true);
			}
		}	
		
		
		SpawnerArr = GameObject.FindGameObjectsWithTag("Spawner");
		for(int j=0;j<SpawnerArr.Length;j++) {
			SpawnerArr[j].GetComponent<SpawnZombies>().pause=true;
		}
		
		Camera.main.GetComponent<LevelController>().pause=true;
	}
	
	void OnMouseDown() {
		
		wasClicked = true;
		
		// calling the key-frame (idle->pressed and reverse)	
		this.gameObject.GetComponent<Animator>().SetBool("pressed", true);

	}
	
	void OnMouseUp() {
		
		 // A release counts only if the press began on this collider and the pointer has not left
		 // it since, because OnMouseExit clears wasClicked.
		 if(wasClicked) {
				if(PlayerPrefs.GetInt("SoundAnAus")==1) {
					AudioSource.PlayClipAtPoint(audioFile, transform.position);
				}
			
		// The zombie list is searched again rather than reusing the array from Start, so whichever
		// tagged zombies exist now are resumed.
		zombiesArr = GameObject.FindGameObjectsWithTag("Zombie");
		for(int i=0;i<zombiesArr.Length;i++) {
			zombiesArr[i].GetComponent<zombie>().pause=false;
			zombiesArr[i].GetComponent<Animator>().enabled = true;
			if(!zombiesArr[i].GetComponent<zombie>().playExplosion) {
				zombiesArr[i].GetComponent<Rigidbody2D>().isKinematic = false;
			}	
			if(zombiesArr[i].GetComponent<zombie>().posZaehler > 0 && zombiesArr[i].GetComponent<zombie>().posZaehler <= 22) {
				zombiesArr[i].GetComponent<zombie>().setKletternPause(false);
			}
		}	
		SpawnerArr = GameObject.FindGameObjectsWithTag("Spawner");
		for(int j=0;j<SpawnerArr.Length;j++) {
			SpawnerArr[j].GetComponent<SpawnZombies>().pause=false;
		}
			
			Camera.main.GetComponent<LevelController>().pause=false;
			this.gameObject.GetComponent<Animator>().SetBool("pressed", false);
			// The explanation is requested only after every pause flag has been cleared and the
			// button has been reset.
			Camera.main.GetComponent<LevelController>().showFirstErklaerung();
		 }
	}
	
	void OnMouseExit() {
		wasClicked = false;
		
		this.gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
