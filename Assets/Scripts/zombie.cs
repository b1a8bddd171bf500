/*
 * Drives one walking zombie through 2D physics: it walks left or right, turns at walls, hops onto
 * steps, and takes one action when it is clicked while an action button is active. Update and
 * FixedUpdate cast short rays forward, up and down, and store each hit's distance and collider
 * name in fields. The branch chain in FixedUpdate then reads those fields, together with the
 * string aktuelleAktion and several flags, to set velocity, flip facing and switch the physics
 * layer. Nothing in that chain runs until born sets zBorn, which also starts the repeating
 * invokeHangen nudge. Finishing a climb runs as a self-rescheduling Invoke chain, step building
 * runs through addStufe, posNaechsteStufe and endeBuild, and action stock lives on the camera's
 * LevelController while persistent counters live in PlayerPrefs.
 */
using UnityEngine;

public class zombie : MonoBehaviour {
	/// <summary>
	/// Either +1 (right) or -1 (left). It multiplies ray directions, velocities and forces, and
	/// each flip also negates localScale.x so the sprite faces the same way.
	/// </summary>
	public int walkDirection = 1;
	/// <summary>
	/// Current action as a plain string, compared by exact equality: "normal", "stehen", "stoppen",
	/// "graben", "vgraben", "hacken", "build", "klettern" and "sterben" all appear below. A
	/// misspelled value would simply never match any branch.
	/// </summary>
	public string aktuelleAktion = "normal";
	private Vector3 sd;
	/// <summary>
	/// Set only by born; until then invokeHangen does nothing, the FixedUpdate decision block is
	/// skipped and building cannot be assigned.
	/// </summary>
	private bool zBorn = false;
	/// <summary>
	/// These eight flags are overwritten from the action buttons at the start of every accepted
	/// click in OnMouseDown.
	/// </summary>
	private bool activateDigZombie = false;
	private bool activateVDigZombie = false;
	private bool activateStopperZombie = false;
	private bool activateKletterZombie = false;
	private bool activateExplosionZombie = false;
	private bool activateFliegenZombie = false;
	private bool activateHackerZombie = false;
	private bool activateBuilderZombie = false;
	/// <summary>
	/// True while the zombie is actively climbing a wall; it enables the upward ceiling ray and the
	/// climb branch in FixedUpdate.
	/// </summary>
	private bool kletternAktiv = false;
	/// <summary>
	/// False while the scripted climb-over runs. While false, the whole movement chain in
	/// FixedUpdate is skipped; kletternRealEnde or setKletternPause(true) set it back to true.
	/// </summary>
	private bool fertigKl = true;
	/// <summary>
	/// The walking layer follows the direction: 12 when walking right, 13 when walking left (see
	/// Start and the turn branches).
	/// </summary>
	public int actualLayer = 12;
	/// <summary>
	/// Each value is a single layer bit, 1 &lt;&lt; layer: 256 is layer 8, 512 is 9, 1024 is 10,
	/// 2048 is 11, 4096 is 12, 8192 is 13, 32 is 5, 16384 is 14, 32768 is 15 and 65536 is 16.
	/// </summary>
	private int layerMask0 = 256, layerMask1 = 512, layerMask2 = 1024, layerMask3 = 2048, layerMask4 = 4096, layerMask5 = 8192, layerMask6 = 32, layerMask7=16384, layerMask8=32768, layerMask9=65536;
	/// <summary>
	/// Steps still to build. OnMouseDown sets it to 10 for a builder, each addStufe call lowers it
	/// by one, and a low ceiling or a wrongly oriented step drops it to 0 so the next addStufe ends
	/// the build.
	/// </summary>
	private int anzahlStufen = 0;
	/// <summary>
	/// Set when the downward speed passes -16. It is consumed on the next grounded walking step,
	/// which kills the zombie; a blocker with this flag set is released back to walking instead.
	/// </summary>
	public bool fallDie = false;
	public bool dead = false;
	public bool playExplosion = false;
	public bool hatKlettern =false;
	private bool hatSchirm = false;
	private bool schirmAktiv =false;
	/// <summary>
	/// Marks the next step as the last one; addStufe and posNaechsteStufe both clear it.
	/// </summary>
	private bool addLastStufe = false;
	public bool aufTreppe = false;
	/// <summary>
	/// Horizontal distance from the pivot to the forward hit, or 100 when the ray misses. 100 lies
	/// above every threshold used below (the largest is 1), so a miss always reads as "open path".
	/// </summary>
	private float rayDistanceX;
	private RaycastHit2D rayHitX;
	private string rayHitXName;
	private float rayDistanceY;
	private RaycastHit2D rayHitY, rayHitYDown;
	/// <summary>
	/// Distance from the pivot down to the floor hit, or 100 when nothing is within reach. About 0
	/// means standing on ground; above 1 means there is a gap underneath.
	/// </summary>
	private float rayDistanceDownY;
	private string rayHitYDownName;
	private RaycastHit2D rayHitXBuild;
	private float rayDistanceXBuild;
	private string rayHitXBuildName;
	private int rayHitXBuildLayer;
	private string rayHitYBuildName;
	/// <summary>
	/// Ray masks built in Start by inverting the OR of the layer bits, so each ray hits every layer
	/// except the ones listed there.
	/// </summary>
	private int finalmask;
	private int finalmask2;
	private int finalmask3;
	//Audios
	public AudioClip audioStopper,audioExplosion, audioExplodeAction, audioSchirmAction, audioAction, audioTodFall, audioTodSpiess, audioTodLava, audioStufenBauen, audioRemoveStair, audioLetzteStufenBauen;
	private Animator animatorComp;
	private Rigidbody2D rigidbod;
	private Vector3 pos;
	public bool isExploder;
	public bool pause = false;
	private Vector3 hangenVecY = new Vector3(0,0,0);
	/// <summary>
	/// Position at the previous invokeHangen call, used to tell whether the zombie is stuck.
	/// </summary>
	private Vector3 prevPos = new Vector3(0,0,0);
	/// <summary>
	/// Tick counter of the scripted climb-over in kletternEnde, counted from 1 to 23 and then reset
	/// to 0.
	/// </summary>
	public int posZaehler = 0;
	private Vector2 d;
	private SpriteRenderer spriteR;
	private int sortingOrderWithAction = 3;
	private int sortingOrderWithoutAction;
	//Stufen
	public GameObject Stufe = null;
	public GameObject StufeTrigger = null;
	private bool letzteStufeGeadded = false;
	//graben
	public GameObject gegrabenTile = null;
	public GameObject gegrabenAni = null;
	public string initialDirection = "right";
	//Action Prefabs
	public GameObject KletternActivated = null;
	public GameObject SchirmActivated = null;
	public GameObject Countdown = null;
	/// <summary>
	/// posZaehler saved when the climb-over is paused, restored on resume.
	/// </summary>
	private int lastposZaehler = 0;
	/// <summary>
	/// Starts at 8 so that the first dug tile raises it to 9 and plays the dig sound at once; after
	/// that it plays on every ninth tile (18, 27, ...).
	/// </summary>
	public int audioCounter = 8;
	/// <summary>
	/// Counts replaced tiles across all digging actions and explosions; every fifth one spawns the
	/// dig animation.
	/// </summary>
	public int grabenCounter = 0;
	public float rander;
	public bool aufBruecke = false;
	/// <summary>
	/// Builds the ray masks, applies the starting direction and layer, and caches components. The
	/// Rigidbody2D is fetched directly at the velocity line because rigidbod is only assigned at
	/// the end of this method.
	/// </summary>
	void Start () {
		// Example: finalmask hides layers 5 and 8 to 16, so the forward and climb rays only see
		// other layers. finalmask2 leaves 10, 11, 14 and 15 visible and finalmask3 leaves 10, 11
		// and 14, which lets the down and build rays detect built steps.
		finalmask = ~(layerMask0 | layerMask1 | layerMask2 | layerMask3 | layerMask4 | layerMask5 | layerMask6 | layerMask7 |layerMask8| layerMask9);
		finalmask2 = ~(layerMask0 | layerMask1 | layerMask4 | layerMask5 |layerMask6 | layerMask9);
		finalmask3 = ~(layerMask0 | layerMask1 | layerMask4 | layerMask5 | layerMask6 | layerMask8 | layerMask9);
		spriteR = GetComponent<SpriteRenderer> ();
		// A left starter negates walkDirection and the x scale, and moves onto layer 13.
		if (initialDirection == "left") {
			walkDirection = walkDirection*-1;
			sd = this.transform.localScale;
			sd.x *= -1;
			transform.localScale = sd;
			if(Application.loadedLevelName != "Level2"){
				GetComponent<Rigidbody2D>().velocity = new Vector2 (1 * walkDirection, 0.5f);
			}
			actualLayer = 13;
		}
		gameObject.layer = actualLayer;
		animatorComp = gameObject.GetComponent<Animator> ();
		rigidbod = gameObject.GetComponent<Rigidbody2D> ();
	}
	/// <summary>
	/// Runs every 0.38 s once born has started it. A walking, non-kinematic, living zombie without
	/// an open parachute that has barely moved sideways since the last call is lifted 0.25 up and
	/// 0.15 forward, which frees it from small ledges it has stuck against.
	/// </summary>
	private void invokeHangen(){
		if(!dead && aktuelleAktion =="normal"  && aktuelleAktion != "stehen" && !schirmAktiv && !rigidbod.isKinematic && zBorn){
			// The two checks together ask whether horizontal movement since the last call stayed
			// within 0.05 units, the same band for either walking direction.
			if(prevPos.x - gameObject.transform.position.x <= 0.05f){
				if(prevPos.x - gameObject.transform.position.x >= -0.05f){
					if(aktuelleAktion != "stoppen" && pause == false){
						hangenVecY = transform.position;
						hangenVecY.y += 0.25f;
						hangenVecY.x +=0.15f*walkDirection;
						gameObject.transform.position = hangenVecY;
					}
				}
			}
		}
		// Sampled even when the guard fails, so the next comparison is against the latest position
		// and not one from before an action.
		prevPos = transform.position;
	}
	/// <summary>
	/// Refreshes the ray fields each frame. A field whose branch is not taken keeps its last value;
	/// for example, rayDistanceY still holds the last climb or build reading after those actions
	/// end.
	/// </summary>
	void Update () {
		d = transform.position;
		d.x = transform.position.x;
		d.y = transform.position.y + 0.4f;
		// The ray starts 0.4 above the pivot and reaches 0.7 in the walking direction. The
		// distance is measured from the pivot's x, so a wall hit right at the ray's end reads as
		// about 0.7.
		rayHitX = Physics2D.Raycast (d, Vector2.right * walkDirection, 0.7f, finalmask); 
		if (rayHitX.collider != null) {
			rayDistanceX = Mathf.Abs (rayHitX.point.x - transform.position.x);
			rayHitXName = rayHitX.collider.name;
		} else {
			rayDistanceX = 100;
			rayHitXName = "nothing";
		}
		// While climbing, the ceiling ray starts 1 above the pivot and 0.2 to the right whatever
		// the direction, and reaches 2 up. Its distance is therefore between 1 and 3, and
		// FixedUpdate treats under 1.1 as a ceiling directly overhead.
		if(kletternAktiv){
			d.x = transform.position.x+0.2f;
			d.y = transform.position.y + 1;
			rayHitY = Physics2D.Raycast (d, Vector2.up, 2f, finalmask); 
			if (rayHitY.collider != null) {
				rayDistanceY = Mathf.Abs (rayHitY.point.y - transform.position.y);
			} else {
				rayDistanceY = 100;
			}
		}
		// While building, an upward ray 0.4 ahead records how high the ceiling is and what it is
		// for addStufe. A forward ray with finalmask3 can also see step layers, and it records the
		// hit's layer so FixedUpdate can tell which way that step was built.
		if(aktuelleAktion =="build"){
			d.x = transform.position.x+0.4f*walkDirection;
			d.y = transform.position.y + 1;
			rayHitY = Physics2D.Raycast (d, Vector2.up, 2f, finalmask3); 
			if (rayHitY.collider != null) {
				rayDistanceY = Mathf.Abs (rayHitY.point.y - transform.position.y);
				rayHitYBuildName = rayHitY.collider.name;
			} else {
				rayDistanceY = 100;
			}
			d.x = transform.position.x;
			d.y = transform.position.y + 0.4f;
			rayHitXBuild = Physics2D.Raycast (d, Vector2.right * walkDirection, 0.7f, finalmask3); 
			if (rayHitXBuild.collider != null) {
				rayDistanceXBuild = Mathf.Abs(rayHitXBuild.point.x - transform.position.x);
				rayHitXBuildName = rayHitXBuild.collider.name;
				rayHitXBuildLayer = rayHitXBuild.transform.gameObject.layer;
			} else {
				rayDistanceXBuild = 100;
				rayHitXBuildName = "nothing";
				// 100 is not a real layer, so a miss never matches the 10/11 orientation test in
				// FixedUpdate.
				rayHitXBuildLayer = 100;
			}
		}
		// The floor ray starts 1 above the pivot, 0.15 behind it, and reaches 15 down. Because the
		// distance is taken from the pivot, a floor 2 units below the feet reads 2. In Update this
		// also runs while building, which FixedUpdate's copy does not.
		if(aktuelleAktion == "vgraben" || aktuelleAktion == "hacken" || hatSchirm == true || aktuelleAktion == "graben" || aktuelleAktion == "build"){
			d.y = transform.position.y + 1;
			d.x = transform.position.x -0.15f*walkDirection;
			rayHitYDown = Physics2D.Raycast (d, -Vector2.up, 15f, finalmask2); 
			if (rayHitYDown.collider != null) {
				rayDistanceDownY = Mathf.Abs(rayHitYDown.point.y - transform.position.y);
				rayHitYDownName = rayHitYDown.collider.name;
			} else {
				rayDistanceDownY = 100;
				rayHitYDownName = "nothing";
			}
		}
	}
	/// <summary>
	/// Repeats the probes of Update with the physics step, then walks one if/else chain that
	/// decides velocity, facing and layer for this step. Only one branch of the inner chain runs
	/// per step, so their order sets priority.
	/// </summary>
	void FixedUpdate () {
		d = transform.position;
		d.x = transform.position.x;
		d.y = transform.position.y + 0.4f;
		rayHitX = Physics2D.Raycast (d, Vector2.right * walkDirection, 0.7f, finalmask); 
		if (rayHitX.collider != null) {
			rayDistanceX = Mathf.Abs (rayHitX.point.x - transform.position.x);
			rayHitXName = rayHitX.collider.name;
		} else {
			rayDistanceX = 100;
			rayHitXName = "nothing";
		}
		if(kletternAktiv){
			d.y = transform.position.y + 1;
			d.x = transform.position.x+0.2f;
			rayHitY = Physics2D.Raycast (d, Vector2.up, 2f, finalmask); 
			if (rayHitY.collider != null) {
				rayDistanceY = Mathf.Abs (rayHitY.point.y - transform.position.y);
			} else {
				rayDistanceY = 100;
			}
		}
		if(aktuelleAktion =="build"){
			d.x = transform.position.x+0.4f*walkDirection;
			d.y = transform.position.y + 1;
			rayHitY = Physics2D.Raycast (d, Vector2.up, 2f, finalmask3); 
			if (rayHitY.collider != null) {
				rayDistanceY = Mathf.Abs (rayHitY.point.y - transform.position.y);
				rayHitYBuildName = rayHitY.collider.name;
			} else {
				rayDistanceY = 100;
			}
			d.x = transform.position.x;
			d.y = transform.position.y + 0.4f;
			rayHitXBuild = Physics2D.Raycast (d, Vector2.right * walkDirection, 0.7f, finalmask3); 
			if (rayHitXBuild.collider != null) {
				rayDistanceXBuild = Mathf.Abs(rayHitXBuild.point.x - transform.position.x);
				rayHitXBuildName = rayHitXBuild.collider.name;
				rayHitXBuildLayer = rayHitXBuild.transform.gameObject.layer;
			} else {
				rayDistanceXBuild = 100;
				rayHitXBuildName = "nothing";
				rayHitXBuildLayer = 100;
			}
		}
		if(aktuelleAktion == "vgraben" || aktuelleAktion == "hacken" || hatSchirm == true || aktuelleAktion == "graben"){
			// Rope contact is cleared here and at the end of the step; OnCollisionStay2D sets it
			// again when the contact persists.
			aufBruecke = false;
			d.y = transform.position.y + 1;
			d.x = transform.position.x -0.15f*walkDirection;
			rayHitYDown = Physics2D.Raycast (d, -Vector2.up, 15f, finalmask2); 
			if (rayHitYDown.collider != null) {
				rayDistanceDownY = Mathf.Abs(rayHitYDown.point.y - transform.position.y);
				rayHitYDownName = rayHitYDown.collider.name;
			} else {
				rayDistanceDownY = 100;
				rayHitYDownName = "nothing";
			}
		}
		// A blocker flagged for a fatal fall stops blocking: its animation is reset, it gets a
		// large up-forward push of 10000 on each axis, and it goes back to its direction layer.
		if (aktuelleAktion == "stoppen"  && fallDie == true) {
				aktuelleAktion = "normal";
				animatorComp.SetBool ("stoppen", false);
				rigidbod.AddForce (new Vector2 (10000*walkDirection, 10000));
				if(walkDirection == 1){
					actualLayer = 12;
					gameObject.layer = actualLayer;
				}else if(walkDirection == -1){
					actualLayer = 13;
					gameObject.layer = actualLayer;
				}
		} 
		// Dying or paused zombies, and ones not yet born, skip all movement decisions below.
		if (zBorn && aktuelleAktion != "sterben" && pause == false) {
			// A step seen ahead must match the build direction: layer 10 when walking right, 11
			// when walking left. For example, a right-walking builder that meets a layer 11 step
			// gets anzahlStufen set to 0, so the next addStufe ends the build.
			if (aktuelleAktion =="build"&& rayHitXBuildName == "Stufe(Clone)") {
			if(!((rayHitXBuildLayer == 10 && walkDirection == 1) || (rayHitXBuildLayer == 11 && walkDirection == -1))){
				anzahlStufen = 0;
				rayHitXBuildName = "nothing";
				}
			}
			// A hacken zombie reverses on meeting a collider named "Zombie1" within 0.4 and gets a
			// small upward kick in the new direction.
			if (rayDistanceX <= 0.4 && rayHitXName == "Zombie1" && aktuelleAktion == "hacken") {
				walkDirection = walkDirection * -1;
				sd = this.transform.localScale;
				sd.x *= -1;
				transform.localScale = sd;
				rigidbod.velocity = new Vector2 (1 * walkDirection, 0.2f);
			} else if (aktuelleAktion == "hacken") {
				// hacken moves diagonally down and forward at 0.75 per second; vgraben keeps no
				// horizontal speed and a small upward 0.18.
				rigidbod.velocity = new Vector2 (0.75f * walkDirection, -0.1f);
			} else if (aktuelleAktion == "vgraben") {
				rigidbod.velocity = new Vector2 (0, 0.18f);
			}
			// A gap of more than 1 below ends vgraben and hacken, clears all their animator flags
			// and returns the body to physics so the zombie falls normally.
			if (rayDistanceDownY > 1) {
				if (aktuelleAktion == "vgraben" || aktuelleAktion =="hacken") {
					aktuelleAktion = "normal";
					animatorComp.SetBool("hacken", false);
					animatorComp.SetBool("vgraben", false);
					animatorComp.SetBool("graben", false);
					animatorComp.SetBool("klettern", false);
					animatorComp.SetBool("stoppen", false);
					kletternAktiv = false;
					rigidbod.isKinematic = false;
				}
			} 
			// The movement chain only runs for walking-type states. Blockers, vertical or diagonal
			// diggers, exploders and zombies in a climb-over are excluded, because their motion is
			// set elsewhere.
			if (playExplosion == false && aktuelleAktion != "stoppen" && aktuelleAktion != "vgraben" && aktuelleAktion != "hacken" && fertigKl == true) {
				// A ceiling within 1.1 above the pivot ends the climb: the zombie turns around,
				// and a parachute holder opens its parachute here.
				if (rayDistanceY < 1.1 && kletternAktiv == true) {
					animatorComp.SetBool ("graben", false);
					animatorComp.SetBool ("klettern", false);
					if (hatSchirm){
						animatorComp.SetBool("fliegen", true);
						schirmAktiv = true;
						//Audio Schirm
						if(PlayerPrefs.GetInt("SoundAnAus")==1){
							AudioSource.PlayClipAtPoint (audioSchirmAction, transform.position);
						}
					}
					kletternAktiv = false;
					walkDirection = walkDirection*-1;
					sd = this.transform.localScale;
					sd.x *= -1;
					transform.localScale = sd;
				}else if(schirmAktiv){
					if(rayDistanceDownY <= 1)
					{
						schirmAktiv = false;
						animatorComp.SetBool("fliegen", false);
						rigidbod.AddForce(new Vector2(0, -1000));
					}
					rigidbod.velocity = new Vector2(0.1f*walkDirection, 0.15f);
				}else if(rayDistanceDownY > 1.1 && !aufBruecke  && !kletternAktiv && aktuelleAktion != "build" && hatSchirm && !schirmAktiv ){
					if(fertigKl ==true){
						animatorComp.SetBool("fliegen", true);
						schirmAktiv = true;
						//Audio Schirm
						if(PlayerPrefs.GetInt("SoundAnAus")==1){
							AudioSource.PlayClipAtPoint (audioSchirmAction, transform.position);
						}
					}
					if(aktuelleAktion != "klettern"){
						aktuelleAktion = "normal";
					}
					animatorComp.SetBool ("graben", false);
					animatorComp.SetBool ("klettern", false);
					animatorComp.SetBool ("stoppen", false);
					kletternAktiv = false;
					rigidbod.isKinematic = false;
				}else if (rigidbod.velocity.y < -0.05f && !aufBruecke && !kletternAktiv && aktuelleAktion != "build" && aktuelleAktion != "graben") {
					if(aktuelleAktion != "klettern"){
						aktuelleAktion = "normal";
					}
					animatorComp.SetBool ("graben", false);
					animatorComp.SetBool ("klettern", false);
					animatorComp.SetBool ("stoppen", false);
					kletternAktiv = false;
					rigidbod.isKinematic = false;	
					if(rigidbod.velocity.y < -16){
						fallDie = true;
					}
				} else if (rigidbod.velocity.y < -0.3 || aktuelleAktion == "stehen"){
				} else {
					// graben moves at (1.1, 1) / 2 = (0.55, 0.5) scaled by direction, and stops
					// once the floor is more than 0.4 below the pivot. Meeting a "Zombie1"
					// collider skips this drive for that step.
					if (aktuelleAktion == "graben" && rayHitXName != "Zombie1") {
						rigidbod.velocity = new Vector2 (1.1f * walkDirection, 1) /2;
						if(rayDistanceDownY >0.4){
							if(aktuelleAktion != "klettern"){
								aktuelleAktion = "normal";
							}
							animatorComp.SetBool("graben", false);
							animatorComp.SetBool("klettern", false);
							animatorComp.SetBool("stoppen", false);
						}
					} else if(aktuelleAktion =="build") {
						// Because && binds tighter than ||, this reads: a build-ray wall within
						// 0.31, or a "Zombie1" collider within 0.3. Either one only marks the next
						// step as the last; the build does not stop at once.
						if ((rayDistanceXBuild <= 0.31 && aktuelleAktion != "klettern")||( rayDistanceX<0.3)&&rayHitXName == "Zombie1") {
							if(addLastStufe == false)
							{
								addLastStufe = true;
							}
						}
					}else {
						// This reads as: any wall under 0.4 while not in the climb state, or a
						// "Zombie1" collider under 0.4. A blocker never turns, and a turn moves
						// the zombie onto the layer of its new direction.
						if ((rayDistanceX < 0.4 && aktuelleAktion != "klettern") || (rayDistanceX<0.4)&&rayHitXName == "Zombie1") {
							if (aktuelleAktion != "stoppen") {
								walkDirection = walkDirection * -1;
								sd = this.transform.localScale;
								sd.x *= -1;
								transform.localScale = sd;
								rigidbod.velocity = new Vector2 (1 * walkDirection, 0.2f);
								if (walkDirection == 1) {
									actualLayer = 12;
									gameObject.layer = actualLayer;
								} else if (walkDirection == -1) {
									actualLayer = 13;
									gameObject.layer = actualLayer;
								}
							}
						} else if (rayDistanceX < 0.51 && hatKlettern && !kletternAktiv&&rayHitXName != "Zombie1") {
							rigidbod.velocity = new Vector2 (0, 2.6f);
							animatorComp.SetBool ("klettern", true);
							kletternAktiv = true;
							aktuelleAktion = "klettern";
						} else if (kletternAktiv == true) {
							rigidbod.velocity = new Vector2 (0, 1.6f);
							if (rayDistanceX > 1) {
								if (fertigKl == true) {
									// Must be false before kletternEnde is called, because
									// kletternEnde only moves the zombie and reschedules itself
									// while it is false.
									fertigKl = false;
									kletternEnde ();
									animatorComp.SetTrigger ("kletternEnd");
									rigidbod.isKinematic = true;
								}
							} else if(rayDistanceX < 0.2f && rayHitXName == "Zombie"){
								fertigKl = false;
								kletternEnde ();
								animatorComp.SetTrigger ("kletternEnd");
								rigidbod.isKinematic = true;
							}
						} else {
							// Touching a built step gives one hop of (1, 2.6) and clears the flag;
							// OnCollisionStay2D sets it again while the contact lasts.
							if (aufTreppe == true) {
								rigidbod.velocity = new Vector2 (1 * walkDirection, 2.6f);
								aufTreppe = false;
							} else if (rayDistanceX > 0.4 && dead == false && rigidbod.velocity.x < 0.05 && rigidbod.velocity.x > -0.05 && aktuelleAktion != "stoppen") {
								rigidbod.velocity = new Vector2 (1 * walkDirection, 3f);
							} else {
								if (fallDie == false && dead == false) {
									rigidbod.velocity = new Vector2 (1 * walkDirection, 0.5f);
								}
								// First grounded walking step after a fatal fall: plays the fall
								// sound, starts the death animation and sets dead, so no more
								// walking velocity is applied.
								if (fallDie == true && dead == false) {
									//Audio TodFall
									if(PlayerPrefs.GetInt("SoundAnAus")==1){
										AudioSource.PlayClipAtPoint (audioTodFall, transform.position);
									}
									animatorComp.SetBool ("dead", true);
									fallDie = false;
									dead = true;
								}
							}
							// Digging and blocking states keep the layers they were given in
							// OnMouseDown; only walking states follow the direction layer here.
							if (aktuelleAktion != "stoppen" && aktuelleAktion != "graben" && aktuelleAktion != "vgraben" && aktuelleAktion != "hacken") {
								if (walkDirection == 1) {
									actualLayer = 12;
									gameObject.layer = actualLayer;
								} else if (walkDirection == -1) {
									actualLayer = 13;
									gameObject.layer = actualLayer;
								} 
							}
						}
					}
				}
			}
		}
		aufBruecke = false;
	// Anything that falls below y = -13 is removed and the level's live zombie count is lowered
	// once.
	if(gameObject.transform.position.y <-13){
			Destroy(gameObject);
			Camera.main.GetComponent<LevelController>().aktuelleZombieAnzahl--;
			// The destroy waits for the end of the frame; no further physics step counts it again.
			enabled = false;
		}
	}
	/// <summary>
	/// Places one step at the zombie's feet and counts it off. When no steps are left, it ends the
	/// build by switching to "stehen" and setting the buildFertig animator flag.
	/// </summary>
	void addStufe(){
		// A ceiling close ahead ends the build: under 0.8 when the hit is a built step, under 1.01
		// otherwise. On a miss rayDistanceY is 100, so neither test holds, whatever name is left
		// over.
		if((rayDistanceY < 0.8f && rayHitYBuildName == "Stufe(Clone)") ||(rayDistanceY < 1.01f && rayHitYBuildName != "Stufe(Clone)")){
			anzahlStufen = 0;
		}
		if (anzahlStufen > 0) {
		// A kinematic builder hovering less than 0.4 above a step is dropped onto it first, so the
		// new step starts level with the last one.
		if(rigidbod.isKinematic && rayHitYDownName =="Stufe(Clone)" && rayDistanceDownY < 0.4f){
			transform.position = new Vector3(transform.position.x,transform.position.y-rayDistanceDownY, transform.position.z);
		}
			GameObject neueStufe;
			if (walkDirection == 1) {
				neueStufe = (GameObject)Instantiate (Stufe, new Vector3 (transform.position.x, transform.position.y, Stufe.transform.position.z), Stufe.transform.rotation);
			}else{
				// A left-facing step is the same prefab mirrored by negating its x scale.
				neueStufe = (GameObject)Instantiate (Stufe, new Vector3 (transform.position.x, transform.position.y, Stufe.transform.position.z), Stufe.transform.rotation);
				sd = neueStufe.transform.localScale;
				sd.x *= -1;
				neueStufe.transform.localScale = sd;
			}	
			// Each step gets a trigger child 0.15 ahead, named by the build direction.
			GameObject neuerTrigger = (GameObject)Instantiate(StufeTrigger, new Vector3(transform.position.x+0.15f*walkDirection, transform.position.y, Stufe.transform.position.z), Stufe.transform.rotation);
			neuerTrigger.transform.parent = neueStufe.transform;
			neuerTrigger.gameObject.GetComponent<Collider2D>().isTrigger =true;
			if(walkDirection == 1){
				neuerTrigger.name = "stufeRechts";
			}else{
				neuerTrigger.name = "stufeLinks";
			}
			// Under a ceiling the step goes onto layer 14 and the count is zeroed. After the
			// decrement below it becomes -1, which the next call's > 0 test handles just like 0.
			if((rayDistanceY < 0.8f && rayHitYBuildName == "Stufe(Clone)") ||(rayDistanceY < 1.01f && rayHitYBuildName != "Stufe(Clone)")){
				neueStufe.layer = 14;
				anzahlStufen = 0;
				addLastStufe = false;
			} else if (addLastStufe==true) {
				anzahlStufen =0;
				addLastStufe = false;
				if(walkDirection == 1){
					neueStufe.layer = 10;
				}else{
					neueStufe.layer = 11;}
			} else {
				if (walkDirection == 1) 
					neueStufe.layer = 10;
				else 
					neueStufe.layer = 11;
			} 
		 // With the 10 steps given at activation, counts 10 down to 4 play the normal build sound
		 // (seven steps), and counts 3, 2 and 1 play the last-steps sound.
		 if (anzahlStufen > 3) {
			//Audio Sound
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
					AudioSource.PlayClipAtPoint (audioStufenBauen, transform.position);
				}
			} else {
				//Audio Sound letzte 3 Stufen
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
					AudioSource.PlayClipAtPoint (audioLetzteStufenBauen, transform.position);
				}
			}
			anzahlStufen--;
		} else {
			aktuelleAktion = "stehen";
			animatorComp.SetBool ("graben", false);
			animatorComp.SetBool ("klettern", false);
			animatorComp.SetBool ("vgraben", false);
			animatorComp.SetBool ("hacken", false);
			animatorComp.SetBool ("buildFertig", true);
			kletternAktiv = false;
			spriteR.sortingOrder = sortingOrderWithoutAction;
		}
	}
	/// <summary>
	/// Clears the build animator flags and returns the zombie to walking, unless it has become a
	/// blocker meanwhile, with physics switched back on.
	/// </summary>
	public void endeBuild(){
		animatorComp.SetBool ("build", false);
		animatorComp.SetBool ("buildFertig", false);
		if(aktuelleAktion != "stoppen"){
		aktuelleAktion = "normal";
		}
		addLastStufe = false;
		rigidbod.isKinematic = false;
	}
	/// <summary>
	/// Hands the body back to physics and, unless a wall is within 0.3 or this is the last step,
	/// pushes the builder up and forward onto the next step on its direction layer.
	/// </summary>
	void posNaechsteStufe(){
		rigidbod.isKinematic = false;
		if(rayDistanceX > 0.3 && addLastStufe == false){
		GetComponent<Rigidbody2D>().AddForce (new Vector2 (1902.55f * walkDirection, 2700f));
			if(walkDirection == 1){
				actualLayer = 12;
				gameObject.layer = actualLayer;
			} 
			if(walkDirection == -1){
				actualLayer = 13;
				gameObject.layer = actualLayer;
			}
		}
		if (addLastStufe) {
		addLastStufe = false;
			
		}
		if(letzteStufeGeadded){
			GetComponent<Rigidbody2D>().AddForce (new Vector2 (1002.55f * walkDirection, 2700f));
			letzteStufeGeadded = false;
		}
	}
	/// <summary>
	/// Moves the zombie over the wall top in 0.02 s ticks. Ticks 1 to 10 raise it by 0.058 each
	/// (0.58 in total), ticks 11 to 22 move it 0.065 forward each (0.78 in total), and tick 23
	/// calls fertigKlettern.
	/// </summary>
	void kletternEnde(){
		if (fertigKl == false) {
			// The next tick is scheduled before the tick-23 check, so fertigKlettern's
			// CancelInvoke is what removes that pending call.
			Invoke ("kletternEnde", 0.02f);
			posZaehler++;
			pos = transform.position;
			if (posZaehler <= 10) {
				pos.y = pos.y + 0.058f;
			} else {
				pos.x = pos.x + 0.065f * walkDirection;
			}
			transform.position = pos;
			if (posZaehler > 22) {
				fertigKlettern ();
			}
		}
	}
	/// <summary>
	/// Stops the tick chain and gives the body back to physics. fertigKl stays false, so the
	/// movement chain stays blocked until kletternRealEnde sets it true.
	/// </summary>
	void fertigKlettern(){
		CancelInvoke ("kletternEnde");
		posZaehler = 0;
		kletternAktiv = false;
		rigidbod.isKinematic = false;
		animatorComp.SetBool ("klettern", false);
	}
	void kletternRealEnde(){
	fertigKl = true;
	}
	/// <summary>
	/// Pausing saves the climb-over tick and halts the chain; fertigKl true makes any stray tick do
	/// nothing. Resuming sets the body kinematic again and restarts the chain from the saved tick.
	/// </summary>
	public void setKletternPause(bool b){
		if (b == true) {
			lastposZaehler = posZaehler;
			fertigKl = true;
			CancelInvoke ("kletternEnde");

		} else {
			fertigKl = false;
			posZaehler = lastposZaehler;
			rigidbod.isKinematic = true;
			Invoke ("kletternEnde", 0.02f);
		}
	}
	/// <summary>
	/// External layer changes are ignored while building, blocking or in any digging action, since
	/// those states keep their own layer.
	/// </summary>
	public void changeLayer(int i){
		if (aktuelleAktion != "build" && aktuelleAktion != "stoppen" && aktuelleAktion != "graben" && aktuelleAktion != "vgraben" && aktuelleAktion != "hacken") {
			actualLayer = i;
			gameObject.layer = actualLayer;
		}
	}
	/// <summary>
	/// While digging (graben, vgraben or hacken) or exploding, touched destructible tiles are
	/// replaced by the dug-tile prefab, touched steps get their explode animation and rope-tagged
	/// objects are destroyed. Only graben plays the dig sound, throttled by audioCounter.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {
		//Verbuddelnd
			//convert into desctructible tile
			if (col.gameObject.name == "DesctructibleCollider") {
						if (aktuelleAktion == "graben") {
				Destroy(col.gameObject);
				GameObject newTile = Instantiate (gegrabenTile);
				newTile.transform.position = col.transform.position;
								// The counter is shared with every other tile branch, so every
								// fifth tile overall spawns the animation. For example, the 5th,
								// 10th and 15th tiles get it whichever action dug them.
								grabenCounter++;
								if(grabenCounter%5 ==0)
								{
								GameObject newAni = Instantiate (gegrabenAni);
								newAni.transform.position = col.transform.position;
								}
				//Audio graben
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				audioCounter++;
				if(audioCounter % 9 == 0){
					GetComponent<AudioSource>().Play ();
				}
				}
				} else if(aktuelleAktion == "vgraben"){
				Destroy(col.gameObject);
				GameObject newTile = Instantiate (gegrabenTile);
								newTile.transform.position = col.transform.position;
								grabenCounter++;
								if(grabenCounter%5 ==0){
								GameObject newAni = Instantiate (gegrabenAni);
								newAni.transform.position = col.transform.position;
								}
				} else if(aktuelleAktion == "hacken"){
				Destroy(col.gameObject);
				GameObject newTile = Instantiate (gegrabenTile);
								newTile.transform.position = col.transform.position;
								grabenCounter++;
								if(grabenCounter%5 ==0){
								GameObject newAni = Instantiate (gegrabenAni);
								newAni.transform.position = col.transform.position;
								}
				} else if(playExplosion){
				Destroy(col.gameObject);
				GameObject newTile = Instantiate (gegrabenTile);
								newTile.transform.position = col.transform.position;
								grabenCounter++;
								if(grabenCounter%5 ==0){
								GameObject newAni = Instantiate (gegrabenAni);
								newAni.transform.position = col.transform.position;
								}
				}
		} if (col.gameObject.name == "DesctructibleColliderLeft" && aktuelleAktion == "graben" && walkDirection == -1){
				Destroy(col.gameObject);
				GameObject newTile = Instantiate (gegrabenTile);
				newTile.transform.position = col.transform.position;
			grabenCounter++;
			if(grabenCounter%5 ==0)
			{
				GameObject newAni = Instantiate (gegrabenAni);
				newAni.transform.position = col.transform.position;
			}
			//Audio graben
			if(PlayerPrefs.GetInt("SoundAnAus")==1){
				audioCounter++;
				if(audioCounter % 9 == 0){
					GetComponent<AudioSource>().Play ();
				}
			}
		}
		//Stufen zerstören
		if (col.gameObject.name == "Stufe(Clone)") {
				if (aktuelleAktion == "graben") {
				col.gameObject.GetComponent<Animator>().SetBool("explode", true);
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioRemoveStair, transform.position);
				}
				} else if (aktuelleAktion == "vgraben") {
				col.gameObject.GetComponent<Animator>().SetBool("explode", true);
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioRemoveStair, transform.position);
				}
				} else if (aktuelleAktion == "hacken") {
				col.gameObject.GetComponent<Animator>().SetBool("explode", true);
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioRemoveStair, transform.position);
				}
				} else if (playExplosion == true) {
				col.gameObject.GetComponent<Animator>().SetBool("explode", true);
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioRemoveStair, transform.position);
				}
			}
		}
		//Seil zerstören
		if (col.gameObject.tag == "Seil") {
			if (aktuelleAktion == "graben") {
				Destroy(col.gameObject);
			} else if (aktuelleAktion == "vgraben") {
				Destroy(col.gameObject);
			} else if (aktuelleAktion == "hacken") {
				Destroy(col.gameObject);
			} else if (playExplosion == true) {
				Destroy(col.gameObject);
			}
		}
	
	}

	/// <summary>
	/// Stair and rope contact are reported on every contact step, so FixedUpdate keeps seeing them
	/// after its own resets.
	/// </summary>
	void OnCollisionStay2D(Collision2D collision) {
		if (collision.gameObject.name == "Stufe(Clone)") {
			aufTreppe = true;
		}if (collision.gameObject.tag == "Seil") {
			aufBruecke = true;
		}	}

	/// <summary>
	/// A blocker shoves a colliding "Zombie1" 0.5 sideways, in a random direction. Spikes and the
	/// two lava names switch to "sterben", which stops all movement decisions.
	/// </summary>
	void OnCollisionEnter2D (Collision2D collision){
		if(collision.gameObject.name == "Zombie1" && aktuelleAktion == "stoppen"){
				// Random.value lies in [0, 1]; values under 0.5 map to +1 (right), the rest to -1
				// (left).
				rander = Random.value;
				if(rander < 0.5f){
					rander = 1;
				}else{
					rander =  -1;
				}
			collision.gameObject.transform.position = new Vector3(collision.gameObject.transform.position.x+0.5f*rander, collision.gameObject.transform.position.y, collision.gameObject.transform.position.z);
		}

		//Spiess
		if (collision.gameObject.name == "spiess") {
			aktuelleAktion = "sterben"; 
			animatorComp.SetBool ("dead", true);
			//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
			AudioSource.PlayClipAtPoint (audioTodSpiess, transform.position);
				}
		} if (collision.gameObject.name == "LavaTopMiddle") {
			aktuelleAktion = "sterben"; 
			animatorComp.Play ("explosion");
			//Audio
			if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioTodLava, transform.position);
			}
			} if (collision.gameObject.name == "LavaTopMiddle2") {
				aktuelleAktion = "sterben"; 
				animatorComp.Play ("explosion");
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
					AudioSource.PlayClipAtPoint (audioTodLava, transform.position);
				}
		}
		if (collision.gameObject.name == "Stufe(Clone)") {
			aufTreppe = true;
		}
		//Seil begehen
		if (collision.gameObject.tag == "Seil") {
			aufBruecke = true;
		}
	}
	/// <summary>
	/// Leaving a step or rope clears the matching flag.
	/// </summary>
	void OnCollisionExit2D (Collision2D collision){
		if (collision.gameObject.name == "Stufe(Clone)") {
			aufTreppe = false;
		}
		//Seil begehen
		if (collision.gameObject.tag == "Seil") {
			aufBruecke = false;
		}
	}
	/// <summary>
	/// Moves the zombie to layer 8 and freezes it as kinematic. playExplosion then lets its trigger
	/// contacts destroy tiles, steps and ropes, and it keeps the movement chain off.
	/// </summary>
	public void explodiere(){
		gameObject.layer = 8;
		rigidbod.isKinematic = true;
		playExplosion = true;
		animatorComp.SetBool ("explode", true);
		//Audio
		if(PlayerPrefs.GetInt("SoundAnAus")==1){
			AudioSource.PlayClipAtPoint (audioExplosion, transform.position);
		}
	}
	/// <summary>
	/// Removes the zombie, lowers the live count, and adds one to the stored death count. Each
	/// unlock key is written once, so for example the 21st death unlocks the first death
	/// achievement and the 51st unlocks the second.
	/// </summary>
	public void die(){
		if (gameObject != null) {
			Destroy (gameObject);
			Camera.main.GetComponent<LevelController> ().aktuelleZombieAnzahl--;
		}
		//death achievements
		if (!PlayerPrefs.HasKey ("CountDeaths")) {
			PlayerPrefs.SetInt ("CountDeaths", 1);
			PlayerPrefs.Save ();
		} else {
			int countDeaths = PlayerPrefs.GetInt ("CountDeaths");
			countDeaths++;
			PlayerPrefs.SetInt ("CountDeaths", countDeaths);
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetInt ("CountDeaths") > 20 && !PlayerPrefs.HasKey ("FirstDeathA")) {
			PlayerPrefs.SetString ("FirstDeathA", "unlocked");
			PlayerPrefs.Save ();
			Camera.main.GetComponent<AchievementController> ().setAchievement ("FirstDeath");
		}
		if (PlayerPrefs.GetInt ("CountDeaths") > 50 && !PlayerPrefs.HasKey ("FuenfzigDeathA")) {
			PlayerPrefs.SetString ("FuenfzigDeathA", "unlocked");
			PlayerPrefs.Save ();
			Camera.main.GetComponent<AchievementController> ().setAchievement ("DeathII");
		}
	}
	/// <summary>
	/// Reads every action button, then applies the first active one in a fixed order: explode,
	/// parachute, graben, hacken, vgraben, build, climb, blocker. Each costs one from its
	/// LevelController stock and is refused when the stock is 0 or the state forbids it. All
	/// buttons are reset afterwards, even when the action was refused.
	/// </summary>
	void OnMouseDown() {
		//detect clicked zombie
		if(Application.loadedLevelName != "Menu" && Application.loadedLevelName !="Loading" && pause == false){
		activateDigZombie = GameObject.Find ("DigActionBtn").GetComponent<DigAction>().btnActivated;
		activateVDigZombie = GameObject.Find ("vDigActionBtn").GetComponent<vDigAction>().btnActivated;
		activateStopperZombie = GameObject.Find ("StopActionBtn").GetComponent<StopAction>().btnActivated;
		activateKletterZombie = GameObject.Find ("KletterActionBtn").GetComponent<KletterAction>().btnActivated;
		activateExplosionZombie = GameObject.Find ("ExplodeActionBtn").GetComponent<ExplodeAction>().btnActivated;
		activateFliegenZombie = GameObject.Find ("FliegenActionBtn").GetComponent<FliegenAction>().btnActivated;
		activateHackerZombie = GameObject.Find ("HackerActionBtn").GetComponent<HackerAction>().btnActivated;
		activateBuilderZombie = GameObject.Find ("BuilderActionBtn").GetComponent<BuilderAction>().btnActivated;
		//explode
		if (activateExplosionZombie == true && Camera.main.GetComponent<LevelController> ().availableExploder > 0 && isExploder == false) {
			GameObject newObj = (GameObject)Instantiate (Countdown, new Vector3 (transform.position.x, transform.position.y+1.4f, Countdown.transform.position.z), Countdown.transform.rotation);
			newObj.transform.parent = gameObject.transform;
			Camera.main.GetComponent<LevelController> ().availableExploder--;
			//hide level03 arrow
			if(Application.loadedLevelName == "Level4"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("ExpA")){
					PlayerPrefs.SetString("ExpA","unlocked");
					PlayerPrefs.Save();
					Camera.main.GetComponent<AchievementController>().setAchievement("Bomber");
					}
				}
			//Audio
			if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioExplodeAction, transform.position);
			}
			isExploder = true;
			spriteR.sortingOrder = sortingOrderWithAction;
			// An active action moves the zombie to z = -2 with a higher sorting order; the plain
			// reset below moves it back to -1.5.
			transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			//fliegen
		}else if(activateFliegenZombie==true && Camera.main.GetComponent<LevelController> ().availableFlieger > 0 && hatSchirm == false){
			Camera.main.GetComponent<LevelController> ().availableFlieger--;
			hatSchirm = true;
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
					AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
				if(Application.loadedLevelName == "Level6"){
					Destroy (GameObject.Find ("HinweisBtn"));
					if(!PlayerPrefs.HasKey("FallschirmA")){
						PlayerPrefs.SetString("FallschirmA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Floater");
					}
				}
				GameObject newObj = (GameObject)Instantiate (SchirmActivated, new Vector3 (transform.position.x+0.6f, transform.position.y+1.8f, transform.position.z), transform.rotation);
			newObj.transform.parent = transform;
			//graben
		} else if (activateDigZombie == true) {
			if (schirmAktiv == false && aktuelleAktion != "graben" && aktuelleAktion != "stoppen" && kletternAktiv == false && Camera.main.GetComponent<LevelController> ().availableDigger > 0){
				animatorComp.SetBool ("vgraben", false);
				animatorComp.SetBool ("hacken", false);
				animatorComp.SetBool ("build", false);
                aktuelleAktion = "graben";
                    activateDigZombie = false;
                gameObject.layer = 8;
                animatorComp.SetBool ("graben", true);
                Camera.main.GetComponent<LevelController> ().availableDigger--;
				//hide level00 arrow
					if(Application.loadedLevelName == "Level1"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("GraberA")){
						PlayerPrefs.SetString("GraberA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Basher");
					}
					if(GameObject.Find ("ErklaerungII(Clone)") != null){
					Destroy (GameObject.Find ("ErklaerungII(Clone)"));
					}
				}
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
				spriteR.sortingOrder = sortingOrderWithAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			}
			//hacken
		} else if (activateHackerZombie == true) {
		if (schirmAktiv == false && aktuelleAktion != "hacken" && aktuelleAktion != "stoppen" && kletternAktiv == false && Camera.main.GetComponent<LevelController> ().availableHacker > 0){
				animatorComp.SetBool ("vgraben", false);
				animatorComp.SetBool ("graben", false);
				animatorComp.SetBool ("build", false);
				aktuelleAktion = "hacken";
				gameObject.layer = 8;
				activateHackerZombie = false;
				animatorComp.SetBool ("hacken", true);
				Camera.main.GetComponent<LevelController> ().availableHacker--;
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
				if(Application.loadedLevelName == "Level7"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("HackerA")){
						PlayerPrefs.SetString("HackerA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Miner");
					}
				}
				spriteR.sortingOrder = sortingOrderWithAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			}
			//vGraben
		} else if (activateVDigZombie == true) {
		if (schirmAktiv == false && aktuelleAktion != "vgraben" && aktuelleAktion != "stoppen" && kletternAktiv == false && Camera.main.GetComponent<LevelController> ().availableVDigger > 0){
				animatorComp.SetBool ("graben", false);
				animatorComp.SetBool ("hacken", false);
				animatorComp.SetBool ("build", false);
				aktuelleAktion = "vgraben";
				gameObject.layer = 8;
				activateVDigZombie = false;
                animatorComp.SetBool ("vgraben", true);
                Camera.main.GetComponent<LevelController> ().availableVDigger--;
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
				if(Application.loadedLevelName == "Level5"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("VGraberA")){
						PlayerPrefs.SetString("VGraberA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Digger");
					}
				}
				spriteR.sortingOrder = sortingOrderWithAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			}
			//Build
		} else if (activateBuilderZombie == true) {
		// Building needs a born, non-gliding, non-climbing zombie. The body goes kinematic, and
		// the forward build probe is cleared so a step seen in an earlier build is not read as in
		// the way.
		if (schirmAktiv == false && zBorn ==true && aktuelleAktion != "stoppen" && kletternAktiv == false && Camera.main.GetComponent<LevelController> ().availableBuilder > 0){
				animatorComp.SetBool ("vgraben", false);
				animatorComp.SetBool ("graben", false);
				animatorComp.SetBool ("hacken", false);
				rigidbod.isKinematic = true;
		aktuelleAktion = "build";
		activateBuilderZombie = false;
		rayDistanceXBuild = 100;
		rayHitXBuildName = "nothing";
			animatorComp.SetBool ("build", true);
		Camera.main.GetComponent<LevelController> ().availableBuilder--;
				//hide level07 arrow
				if(Application.loadedLevelName == "Level8"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("BuilderA")){
						PlayerPrefs.SetString("BuilderA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Builder");
					}
				}
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
				spriteR.sortingOrder = sortingOrderWithAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -2);
					anzahlStufen = 10;
			animatorComp.SetBool("buildFertig", false);
			}
			//Kletterer
		} else if (activateKletterZombie == true) {
			// Climbing can be assigned while gliding or while already climbing a wall, unlike the
			// other actions; it only sets up the climb, and the wall contact in FixedUpdate starts
			// it.
			if (aktuelleAktion != "klettern" && aktuelleAktion != "stoppen" && Camera.main.GetComponent<LevelController> ().availableKletterer > 0) {
				animatorComp.SetBool ("graben", false);
				animatorComp.SetBool ("vgraben", false);
				animatorComp.SetBool ("hacken", false);
				aktuelleAktion = "klettern";
				activateKletterZombie = false;
				hatKlettern = true;
				Camera.main.GetComponent<LevelController> ().availableKletterer--;
			GameObject newObj = (GameObject)Instantiate(KletternActivated, new Vector3(transform.position.x-0.2f, transform.position.y + 1.8f, transform.position.z), transform.rotation);
				newObj.transform.parent = transform;
				//hide level02 arrow
				if(Application.loadedLevelName == "Level3"){
					Destroy (GameObject.Find ("HowtoPfeil"));
					if(!PlayerPrefs.HasKey("KlettererA")){
						PlayerPrefs.SetString("KlettererA","unlocked");
						PlayerPrefs.Save();
						Camera.main.GetComponent<AchievementController>().setAchievement("Climber");
					}
				}
				if(Application.loadedLevelName == "Level6"){
					Destroy (GameObject.Find ("HinweisBtn2"));
				}
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
				AudioSource.PlayClipAtPoint (audioAction, transform.position);
				}
		}
			//Stopper
		} else if (activateStopperZombie == true) {
		// The blocker moves to layer 3 and its mass rises to 250, so bodies that collide with it
		// barely move it.
		if (schirmAktiv == false && aktuelleAktion != "stoppen" && kletternAktiv == false && Camera.main.GetComponent<LevelController> ().availableStopper > 0){
				aktuelleAktion = "stoppen";
				gameObject.layer = 3;
				activateStopperZombie = false;
                animatorComp.SetBool ("stoppen", true);
                animatorComp.SetBool ("klettern", false);
				kletternAktiv = false;
				rigidbod.mass = 250;
                Camera.main.GetComponent<LevelController> ().availableStopper--;
					if(Application.loadedLevelName == "Level2"){
						Destroy (GameObject.Find ("HowtoPfeil"));
						if(!PlayerPrefs.HasKey("StopperA")){
							PlayerPrefs.SetString("StopperA","unlocked");
							PlayerPrefs.Save();
							Camera.main.GetComponent<AchievementController>().setAchievement("Stopper");
						}
					}
				//Audio
				if(PlayerPrefs.GetInt("SoundAnAus")==1){
					AudioSource.PlayClipAtPoint (audioAction, transform.position);
					AudioSource.PlayClipAtPoint (audioStopper, transform.position);
				}
				spriteR.sortingOrder = sortingOrderWithAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			}
		} else {
			// A click with no active button returns a walking-type zombie to normal with an upward
			// pop of 1000. Blockers, climbers and builders keep their action.
			if (aktuelleAktion != "stoppen" && kletternAktiv == false && aktuelleAktion!="klettern" &&aktuelleAktion != "build"){
				aktuelleAktion = "normal";
				//Standard
				animatorComp.SetBool ("graben", false);
				animatorComp.SetBool ("klettern", false);
				animatorComp.SetBool ("vgraben", false);
				animatorComp.SetBool ("hacken", false);
				animatorComp.SetBool ("build", false);
				kletternAktiv = false;
				rigidbod.AddForce (new Vector2 (0, 1000));
				spriteR.sortingOrder = sortingOrderWithoutAction;
				transform.position = new Vector3(transform.position.x, transform.position.y, -1.5f);
			}
		}
		//IconsReset
		GameObject.Find ("DigActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("StopActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("KletterActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("ExplodeActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("vDigActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("FliegenActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("HackerActionBtn").SendMessage ("setBtnActivated", false);
		GameObject.Find ("BuilderActionBtn").SendMessage ("setBtnActivated", false);
		}
	}
	/// <summary>
	/// Starts movement: the stuck check first runs after 0.38 s and then every 0.38 s, zBorn opens
	/// the FixedUpdate chain, and a first velocity of (1, 0.4) in the walking direction sets the
	/// zombie off.
	/// </summary>
	void born(){
	//start moving
		InvokeRepeating ("invokeHangen", 0.38f, 0.38f);
		zBorn = true;
		rigidbod.velocity = new Vector2 (1 * walkDirection, 0.4f);
	}
}
