/*
 * Spawns the level's zombie count one at a time from this object's position, every 1.5 seconds.
 * Each zombie gets the level's initial walking direction.
 */
using UnityEngine;

public class SpawnZombies : MonoBehaviour {

	void Start(){
		// The target count comes from the LevelController on the main camera.
		zombiesCount = Camera.main.GetComponent<LevelController> ().zombieAnzahlStart;

		if (Application.loadedLevelName == "Level2") {
			walkdirection = "left";		
		}

		InvokeRepeating ("spawnZombie", 1.5f, 1.5f);
	}

	public GameObject zombi;
	public int zombiesCount;
	public int zombisSpawned;
	public bool pause;
	public string walkdirection = "right";

	public void spawnZombie(){
		if (!pause) {
			GameObject spawnedZombie = (GameObject)Instantiate (zombi, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, - 1.5f), Quaternion.identity);
			spawnedZombie.name = "Zombie1";
			spawnedZombie.GetComponent<zombie> ().initialDirection = walkdirection;

			zombisSpawned++;
			// Paused ticks count nothing. For example, a count of 3 with no pause spawns at 1.5, 3
			// and 4.5 seconds, then cancels the repeat.
			if (zombisSpawned == zombiesCount) {
				CancelInvoke ("spawnZombie");
			}
		}
	}
}
