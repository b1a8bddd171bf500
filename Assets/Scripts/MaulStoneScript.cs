using UnityEngine;

/// <summary>
/// Stone thrown by the mole; kills a zombie on contact and is removed after falling below y = -15.
/// </summary>
public class MaulStoneScript : MonoBehaviour {
	private Animator animatorComp;

	public AudioClip audioStein;

	public bool soundPlayed;
	// Use this for initialization
	void Start () {
		animatorComp = this.gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (this.gameObject.transform.position.y < -15){
			Destroy(this.gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.name == "Zombie1") {
			animatorComp.SetBool ("explode", true);
			// Becomes kinematic so it stops moving while the explode animation plays.
			this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
			col.gameObject.GetComponent<Animator> ().SetBool ("dead", true);
            // The hit sound plays at most once per stone even if several zombies touch it.
            if(PlayerPrefs.GetInt("SoundAnAus") == 1 && soundPlayed == false){
			AudioSource.PlayClipAtPoint(this.audioStein, transform.position);
                soundPlayed = true;
            }
		}
	}

	/// <summary>
	/// Animation event at the end of the explode clip.
	/// </summary>
	void destroyStone(){
		Destroy (this.gameObject);
	}
}
