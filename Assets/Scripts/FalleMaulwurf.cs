/*
 * Trap that triggers a mole attack when Zombie1 enters while the trap is idle: it marks itself
 * active, sets its animator flag and sets the mole's "attacke" flag. The mole is instantiated 4.1
 * units to the left only on the first trigger. setInaktiv re-arms the trap and is called by the
 * mole after its throw. A missing "MullA" key unlocks the Mole achievement once.
 */
using UnityEngine;

public class FalleMaulwurf : MonoBehaviour {

	public bool maulwurfAktiv;
	public bool ersterWurf = true;
	private Animator animatorComp;
	public GameObject maulwurf;
	/// <summary>
	/// Created on the first trigger and reused by later ones, so only one mole exists per trap.
	/// </summary>
	private GameObject maulw;
	// Use this for initialization
	void Start () {
		animatorComp = this.gameObject.GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void setInaktiv(){
		maulwurfAktiv = false;
		animatorComp.SetBool("falleAktiviert", false);

	}

	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.name == "Zombie1" && maulwurfAktiv == false){
            if (!PlayerPrefs.HasKey("MullA"))
            {
                PlayerPrefs.SetString("MullA", "unlocked");
                PlayerPrefs.Save();
                Camera.main.GetComponent<AchievementController>().setAchievement("Mole");
            }
			maulwurfAktiv = true;
			animatorComp.SetBool("falleAktiviert", true);
			if(ersterWurf){
        if(PlayerPrefs.GetInt("SoundAnAus") == 1){
				GetComponent<AudioSource>().Play();
      }
				maulw = Instantiate(maulwurf, new Vector3 (this.gameObject.transform.position.x - 4.1f, this.gameObject.transform.position.y, this.gameObject.transform.position.z), this.gameObject.transform.rotation) as GameObject;
				ersterWurf = false;
			}
			maulw.GetComponent<Animator>().SetBool("attacke", true);
		}
	}
}
