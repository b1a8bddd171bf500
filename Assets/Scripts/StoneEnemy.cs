/*
 * Stone enemy that stays idle until startGeburt sets its "geburt" flag and setBorn marks it born.
 * After that, FixedUpdate walks it and turns it at obstacles found by a forward raycast. Touching
 * Zombie1 knocks the zombie away and holds the stone until toeteZombie releases it.
 */
using UnityEngine;

public class StoneEnemy : MonoBehaviour {
	/// <summary>
	/// Mask value 1 selects only layer 0, so the rays ignore colliders on every other layer.
	/// </summary>
	private int layerMask = 1;
	private int finalmask;
	private float rayDistanceX;
	private RaycastHit2D rayHitX;
	private string rayHitXName;
	private Vector2 d;
	private Animator animatorComp;
	private Rigidbody2D rigidbod;

	Vector3 sd;
	public int walkDirection = 1;
	public string initialDirection = "right";
	public bool stoneBorn;
	public bool stehen;
	public bool pause;

	public bool forceGeburt;

	
	void Start () {
		finalmask = layerMask;
		if(initialDirection == "left"){
			walkDirection = walkDirection * -1;
			sd = transform.localScale;
			sd.x *= -1;
			transform.localScale = sd;
			GetComponent<Rigidbody2D>().velocity = new Vector2 (1 * walkDirection, 0.5f);
		}
		animatorComp = this.gameObject.GetComponent<Animator>();
		rigidbod = this.gameObject.GetComponent<Rigidbody2D>();
	}
	// Update is called once per frame
	void Update () {
		if(stoneBorn && pause == false){
			d = transform.position;
			d.x = transform.position.x;
			d.y = transform.position.y + 0.4f;
			rayHitX = Physics2D.Raycast(d, Vector2.right * walkDirection, 2f, finalmask);
			if(rayHitX.collider!=null){  
				rayDistanceX = Mathf.Abs(rayHitX.point.x - transform.position.x);
				rayHitXName = rayHitX.collider.name;
			}
			else {
				rayDistanceX=100;
				rayHitXName = "nothing";
			}
		}
		// A birth requested while paused is applied on the next Update, which does not check
		// pause.
		if(forceGeburt){
			animatorComp.SetBool("geburt", true);
			forceGeburt = false;
		}
	}

	void FixedUpdate(){
		if(stoneBorn && pause == false){
			d = transform.position;
			d.x = transform.position.x;
			// Ray starts 1.9 above the pivot and reaches 2 units in walkDirection; the hit
			// distance is measured horizontally from the pivot.
			d.y = transform.position.y + 1.9f;
			rayHitX = Physics2D.Raycast(d, Vector2.right * walkDirection, 2f, finalmask);  
			if(rayHitX.collider!=null){  
				rayDistanceX = Mathf.Abs(rayHitX.point.x - transform.position.x);
				rayHitXName = rayHitX.collider.name;
				Debug.DrawRay(d, Vector3.right * walkDirection, Color.black, 0f);
				}
			else {
				rayDistanceX=100;
				rayHitXName = "nothing";
			}
			// Example: stone at x = 10 and a hit at x = 11.5 gives 1.5 ≤ 1.9, so it turns; no hit
			// gives 100 and it keeps walking.
			if(rayDistanceX<=1.9f)
			{
                // Velocity is changed only when vertical speed is above -0.2, so a falling stone
                // keeps its fall.
                if (rigidbod.velocity.y > -0.2f)
                {
                    walkDirection = walkDirection * -1;
                    sd = transform.localScale;
                    sd.x *= -1;
                    transform.localScale = sd;
                    rigidbod.velocity = new Vector2(1 * walkDirection, 0.2f);

                }
			}
			else 
			{
				// stehen, set on hitting a zombie and cleared by toeteZombie, keeps the stone
				// standing.
				if(stehen == false){
					if (rigidbod.velocity.y > -0.2f)
                    {
                        rigidbod.velocity = new Vector2(1.5f * walkDirection, 0.2f);
                    }
				}
			}
		}
	}

	
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.name == "Zombie1"){
			animatorComp.SetBool("attack", true);
			collision.gameObject.GetComponent<zombie> ().fallDie = true;
			collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2 (10000 * walkDirection, 10000), ForceMode2D.Force);
			stehen = true;
            // Plays only when sound is on and not already playing, so repeated contacts don't
            // restart it.
            if(PlayerPrefs.GetInt("SoundAnAus") == 1 && GetComponent<AudioSource>().isPlaying == false){
			GetComponent<AudioSource>().Play();
            }
		}
	}

	void toeteZombie(){
		animatorComp.SetBool("attack", false);
		stehen = false;
	}

	public void startGeburt(){
		if(pause == false){
		animatorComp.SetBool("geburt", true);}
		else {forceGeburt = true;}
	}

	void setBorn(){
		stoneBorn = true;
	}
		
}
