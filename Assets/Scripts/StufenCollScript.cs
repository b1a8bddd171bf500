/*
 * Keeps the parent zombie's stair state in step with the trigger it touches: touching an object
 * named "stufeRechts" switches the zombie to layer 12 and touching "stufeLinks" to layer 13, and
 * both set it on stairs.
 */
using UnityEngine;

public class StufenCollScript : MonoBehaviour {

	zombie zomb;

	// Use this for initialization
	void Start () {
		zomb = transform.parent.GetComponent<zombie>();
	}
	
	void OnTriggerStay2D (Collider2D col) {
		if (col.gameObject.name == "stufeRechts") {
			zomb.changeLayer(12);
			zomb.aufTreppe = true;
		}
		if (col.gameObject.name == "stufeLinks") {
			zomb.changeLayer(13);
			zomb.aufTreppe = true;
		}
	}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.gameObject.name == "stufeRechts") {
			zomb.changeLayer(12);
			zomb.aufTreppe = true;
		}
		if (col.gameObject.name == "stufeLinks") {
			zomb.changeLayer(13);
			zomb.aufTreppe = true;
		}
	}
	void OnTriggerExit2D (Collider2D col) {
		// This fires when any trigger is left, so staying in another step re-sets the flag.
		zomb.aufTreppe = false;
	}
}
