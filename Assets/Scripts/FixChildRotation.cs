using UnityEngine;

/// <summary>
/// Keeps this child at scale 3 and mirrors it to match the parent zombie's facing.
/// </summary>
public class FixChildRotation : MonoBehaviour {

	Vector3 nachRechts = new Vector3 (3, 3, 3);
	Vector3 nachLinks = new Vector3 (-3, 3, 3);

	private GameObject _zombie;

	private bool pause;

	// Use this for initialization
	void Start () {
		_zombie = this.gameObject.transform.parent.gameObject;
	}
	
	// Update is called once per frame
	void Update () {

		if (pause == false) {
			// Scale 3 with x mirrored; applying it each frame cancels any flip inherited from the
			// parent.
			if (transform.parent.localScale.x > 0) {
				transform.localScale = nachRechts;
			} else {
				transform.localScale = nachLinks;
			}
		}
	}

	/// <summary>
	/// Toggles pause; the animator is disabled so the animation freezes too.
	/// </summary>
	public void changePause(){
		if (pause == false) {
			pause = true;
			this.gameObject.GetComponent<Animator> ().enabled = false;
		} else {
			pause = false;
			this.gameObject.GetComponent<Animator> ().enabled = true;
		}
	}

	/// <summary>
	/// Animation event: forwards the explosion to the parent zombie.
	/// </summary>
	public void setExplosion (){
		_zombie.GetComponent<zombie>().explodiere();
	}
}
