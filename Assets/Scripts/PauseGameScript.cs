/*
 * A pause toggle for the level. OnMouseDown flips the Animator's "pressed" flag, and OnMouseUp
 * reads it back to choose a direction: pressed freezes, unpressed thaws. Freezing first turns
 * fast-forward off through VorspulenBtnScript. It then sets pause flags on every object tagged
 * Zombie, StoneEnemies or Spawner and on the main camera's LevelController, disables their
 * Animators and makes their rigidbodies kinematic; thawing reverses each step. The game stops
 * through these flags, not through Time.timeScale. deactivatePause repeats the thaw so the
 * fast-forward button can end a pause.
 */
using UnityEngine;

public class PauseGameScript : MonoBehaviour {

	private bool wasClicked;
	/// <summary>
	/// These arrays are refilled by tag on every pause change, so objects spawned since the last
	/// change are included.
	/// </summary>
	private GameObject[] countdownArr;
	private GameObject[] zombiesArr;
	private VorspulenBtnScript _vorSpulenBtn;
	private GameObject[] StoneEnemiesArr;
	private GameObject[] SpawnerArr;
	private bool mouseUpped;

	// Use this for initialization
	void Start ()
	{		
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
		// Needs an object named VorspulenBtn carrying VorspulenBtnScript; without it Find returns
		// null and pausing throws.
		_vorSpulenBtn = GameObject.Find("VorspulenBtn").GetComponent<VorspulenBtnScript>();
	}

	/// <summary>
	/// Does nothing unless the game is paused, so VorspulenBtnScript can call it every time
	/// fast-forward turns on.
	/// </summary>
	public void deactivatePause()
	{
		if (gameObject.GetComponent<Animator>().GetBool("pressed"))
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			
			//countdown auftauen
			if (GameObject.FindGameObjectsWithTag("Countdown") != null)
			{
				
				countdownArr = GameObject.FindGameObjectsWithTag("Countdown");
				if (countdownArr.Length > 0)
				{
					for(int i=0; i<countdownArr.Length; i++)
					{
						countdownArr[i].GetComponent<FixChildRotation>().changePause();
					}
				}
			}
			
			//zombies auftauen
			zombiesArr = GameObject.FindGameObjectsWithTag("Zombie");
			for (int i=0; i<zombiesArr.Length; i++)
			{
				zombiesArr[i].GetComponent<zombie>().pause = false;
				zombiesArr[i].GetComponent<Animator>().enabled = true;
				// Zombies whose playExplosion is set keep their rigidbody setting; only the others
				// are switched back to dynamic.
				if (!zombiesArr[i].GetComponent<zombie>().playExplosion)
				{
					zombiesArr[i].GetComponent<Rigidbody2D>().isKinematic = false;
				}
				
				// The climbing pause is changed only for zombies whose posZaehler is 1 to 22; a
				// value of 0, or of 23 and up, skips it.
				if (zombiesArr[i].GetComponent<zombie>().posZaehler > 0 
					&& zombiesArr[i].GetComponent<zombie>().posZaehler <= 22)
				{
					zombiesArr[i].GetComponent<zombie>().setKletternPause(false);
				}
			}
			
			//stone enemies auftauen
			StoneEnemiesArr = GameObject.FindGameObjectsWithTag("StoneEnemies");
			for (int i=0; i<StoneEnemiesArr.Length; i++)
			{
				StoneEnemiesArr[i].GetComponent<StoneEnemy>().pause = false;
				StoneEnemiesArr[i].GetComponent<Animator>().enabled = true;
				StoneEnemiesArr[i].GetComponent<Rigidbody2D>().isKinematic = false;
			}
			
			//LevelController auftauen
			Camera.main.GetComponent<LevelController>().pause = false;
			
			//zombiespawnen wieder aktivieren
			SpawnerArr = GameObject.FindGameObjectsWithTag("Spawner");
			for (int i=0; i<SpawnerArr.Length; i++)
			{
				SpawnerArr[i].GetComponent<SpawnZombies>().pause = false;
			}
		}
	}
	
	private void OnMouseDown()
	{
		wasClicked = true;

		// The flag flips on press, and OnMouseUp later reads it to choose freeze or thaw. A press
		// followed by leaving the button is undone in OnMouseExit.
		if (gameObject.GetComponent<Animator>().GetBool("pressed"))
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
		}
		else
		{
			gameObject.GetComponent<Animator>().SetBool("pressed", true);
		}
		mouseUpped = false;
	}
	
	private void OnMouseUp()
	{
		if (wasClicked)
		{
			if (gameObject.GetComponent<Animator>().GetBool("pressed"))
			{
				gameObject.GetComponent<Animator>().SetBool("pressed", true);
				
				//vorspulen
				_vorSpulenBtn.deactivateVorspulen();
				
				//countdown einfrieren
				if (GameObject.FindGameObjectsWithTag("Countdown") != null)
				{
					
					countdownArr = GameObject.FindGameObjectsWithTag("Countdown");
					
					if (countdownArr.Length > 0)
					{
						for(int i=0; i<countdownArr.Length; i++)
						{
							countdownArr[i].GetComponent<FixChildRotation>().changePause();
						}
					}
				}
				
				//zombies stoppen
				zombiesArr = GameObject.FindGameObjectsWithTag("Zombie");
				
				for (int i=0; i<zombiesArr.Length; i++)
				{
					zombiesArr[i].GetComponent<zombie>().pause = true;
					zombiesArr[i].GetComponent<Animator>().enabled = false;
					if (!zombiesArr[i].GetComponent<zombie>().playExplosion)
					{
						// A kinematic body is no longer moved by gravity or forces while paused;
						// the bodies of exploding zombies are left as they are.
						zombiesArr[i].GetComponent<Rigidbody2D>().isKinematic = true;
					}
					
					if (zombiesArr[i].GetComponent<zombie>().posZaehler > 0 
					    && zombiesArr[i].GetComponent<zombie>().posZaehler <= 22)
					{
						zombiesArr[i].GetComponent<zombie>().setKletternPause(true);
					}
				}
				
				//stone enemies stoppen
				StoneEnemiesArr = GameObject.FindGameObjectsWithTag("StoneEnemies");
				
				for (int i=0; i<StoneEnemiesArr.Length; i++)
				{
					StoneEnemiesArr[i].GetComponent<StoneEnemy>().pause = true;
					StoneEnemiesArr[i].GetComponent<Animator>().enabled = false;
					StoneEnemiesArr[i].GetComponent<Rigidbody2D>().isKinematic = true;
				}
				
				//LevelController stoppen
				Camera.main.GetComponent<LevelController>().pause = true;
				
				//zombiespawnen deaktivieren
				SpawnerArr = GameObject.FindGameObjectsWithTag("Spawner");
				for (int i=0; i<SpawnerArr.Length; i++)
				{
					SpawnerArr[i].GetComponent<SpawnZombies>().pause = true;
				}
				
			}
			else
			{
				// The thaw path runs the same steps as deactivatePause.
				gameObject.GetComponent<Animator>().SetBool("pressed", false);
				
				//countdown auftauen
				if (GameObject.FindGameObjectsWithTag("Countdown") != null)
				{
					
					countdownArr = GameObject.FindGameObjectsWithTag("Countdown");
					if (countdownArr.Length > 0)
					{
						for(int i=0; i<countdownArr.Length; i++)
						{
							countdownArr[i].GetComponent<FixChildRotation>().changePause();
						}
					}
				}
				
				//zombies auftauen
				zombiesArr = GameObject.FindGameObjectsWithTag("Zombie");
				for (int i=0; i<zombiesArr.Length; i++)
				{
					zombiesArr[i].GetComponent<zombie>().pause = false;
					zombiesArr[i].GetComponent<Animator>().enabled = true;
					if (!zombiesArr[i].GetComponent<zombie>().playExplosion)
					{
						zombiesArr[i].GetComponent<Rigidbody2D>().isKinematic = false;
					}
					
					if (zombiesArr[i].GetComponent<zombie>().posZaehler > 0 
					    && zombiesArr[i].GetComponent<zombie>().posZaehler <= 22)
					{
						zombiesArr[i].GetComponent<zombie>().setKletternPause(false);
					}
				}
				
				//stone enemies auftauen
				StoneEnemiesArr = GameObject.FindGameObjectsWithTag("StoneEnemies");
				for (int i=0; i<StoneEnemiesArr.Length; i++)
				{
					StoneEnemiesArr[i].GetComponent<StoneEnemy>().pause = false;
					StoneEnemiesArr[i].GetComponent<Animator>().enabled = true;
					StoneEnemiesArr[i].GetComponent<Rigidbody2D>().isKinematic = false;
				}
				
				//LevelController auftauen
				Camera.main.GetComponent<LevelController>().pause = false;
				
				//zombiespawn wieder aktivieren
				SpawnerArr = GameObject.FindGameObjectsWithTag("Spawner");
				for (int i=0; i<SpawnerArr.Length; i++)
				{
					SpawnerArr[i].GetComponent<SpawnZombies>().pause = false;
				}
				
			}
			
			if (PlayerPrefs.GetInt("SoundAnAus") == 1)
			{
				GetComponent<AudioSource>().Play();
				mouseUpped = true;
			}
			// wasClicked is cleared after acting, so the OnMouseExit that follows a normal release
			// leaves the flag alone.
			wasClicked = false;
		}
	}
	
	private void OnMouseExit()
	{
		if (wasClicked)
		{
			if (mouseUpped)
			{
				if (gameObject.GetComponent<Animator>().GetBool("pressed"))
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", true);
				}
				else
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", false);
				}
				
			}
			else
			{
				// Leaving after a press but before release undoes the toggle from OnMouseDown. The
				// later OnMouseUp then sees wasClicked false, so nothing is frozen or thawed.
				if (gameObject.GetComponent<Animator>().GetBool("pressed"))
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", false);
				}
				else
				{
					gameObject.GetComponent<Animator>().SetBool("pressed", true);
				}
			}
			
			wasClicked = false;
		}
	}
}
