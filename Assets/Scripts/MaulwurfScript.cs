/*
 * Mole spawned by the trap. throwStone creates a stone 0.2 units up and right of the mole,
 * launches it with an impulse of (1000, 300), ends the attack animation and re-arms the trap found
 * by the name Falle.
 */
using UnityEngine;

public class MaulwurfScript : MonoBehaviour {
	
	private Animator animatorComp;
	public GameObject stone;
	private FalleMaulwurf _falle;
	
	void Start () {
		animatorComp = this.gameObject.GetComponent<Animator>();
		_falle = GameObject.Find("Falle").GetComponent<FalleMaulwurf>(); 
	}
	void throwStone(){
		GameObject newStone = Instantiate(stone, new Vector3 (this.gameObject.transform.position.x + 0.2f, this.gameObject.transform.position.y + 0.2f, this.gameObject.transform.position.z), this.gameObject.transform.rotation) as GameObject;
		newStone.GetComponent<Rigidbody2D>().AddForce(new Vector2(1000, 300), ForceMode2D.Impulse);
		animatorComp.SetBool("attacke",false);
		_falle.setInaktiv();
	}
}
