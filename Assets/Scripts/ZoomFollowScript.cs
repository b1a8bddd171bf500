/*
 * Lets the player drag the camera across the level background by touch, while the background moves
 * more slowly. Awake gives the camera and the BG object gravity-free Rigidbodies and computes pan
 * limits from the background size and the camera view. FixedUpdate turns the first touch's
 * movement into forces on both bodies. Update clamps both positions inside the limits every frame.
 */
using UnityEngine;

public class ZoomFollowScript : MonoBehaviour 
{	
	bool isPanning= false;
	float mapX;
	float mapY;
	float minX;
	float maxX;
	float minY;
	float maxY;
	float horzExtent;
	float vertExtent;
	float panSpeed = 22f;
	float panDrag = 3.5f;
	Vector3 v3;
	Vector3 v4;
	GameObject bg;
	
	void Awake () 
	{
		this.gameObject.AddComponent<Rigidbody>();
		this.GetComponent<Rigidbody>().useGravity = false;
		
		bg = GameObject.Find("BG");
		bg.gameObject.AddComponent<Rigidbody>();
		bg.GetComponent<Rigidbody>().useGravity = false;
		
		mapX = bg.GetComponent<Renderer>().bounds.size.x;
        mapY = bg.GetComponent<Renderer>().bounds.size.y;

        vertExtent = Camera.main.GetComponent<Camera>().orthographicSize;
        // The horizontal half-width follows from the aspect ratio. For example, an orthographic
        // size of 5 on a 1920x1080 screen gives about 8.89.
        horzExtent = vertExtent * Screen.width / Screen.height;

        // These limits keep the view edges on the background. With mapX 30 and horzExtent 8.89,
        // the camera centre may move between -6.11 and 6.11.
        minX = horzExtent - mapX / 2.0f;
        maxX = mapX / 2.0f - horzExtent;
        minY = vertExtent - mapY / 2.0f;
        maxY = mapY / 2.0f - vertExtent;
		
	}

	void Update () 
	{
			// Touch only sets isPanning here. The physics forces are applied in FixedUpdate.
			if(Input.touchCount>0) {
				isPanning = true;
			}else{
				isPanning = false;
			}		
		
        v3 = transform.position;
        v3.x = Mathf.Clamp(v3.x, minX, maxX);
        v3.y = Mathf.Clamp(v3.y, minY, maxY);
        transform.position = v3;
		
		v4 = bg.transform.position;
		// The background gets one fifth of the camera's range, which matches the smaller force it
		// receives in FixedUpdate.
		v4.x = Mathf.Clamp(v4.x, minX/5, maxX/5);
        v4.y = Mathf.Clamp(v4.y, minY/5, maxY/5);
		bg.transform.position = v4;	
	}
	
	// Fixed Update method for the action of panning
	void FixedUpdate()
	{	
		if (isPanning) {
			UnityEngine.Vector3 forward = transform.forward;
			UnityEngine.Vector3 up = transform.up;
			UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(forward,up);
			UnityEngine.Quaternion rotation2 = UnityEngine.Quaternion.LookRotation(forward,up);
			UnityEngine.Vector3 dirVector = new UnityEngine.Vector3();
			UnityEngine.Vector3 dirVector2 = new UnityEngine.Vector3();
			if(Input.touchCount>0) {
				dirVector = Input.GetTouch(0).deltaPosition;
				// Negating the touch delta moves the view opposite to the finger, so the scene
				// appears to follow the drag.
				Vector3 drag = new Vector3(dirVector.x * -panSpeed, dirVector.y * -panSpeed, 0.0f);
				// At double speed, the force is halved. At any time scale other than 1 or 2, the
				// unrotated force is used unchanged.
				if(Time.timeScale == 1) {
					drag = rotation * drag;
				} else if(Time.timeScale == 2) {
					drag = rotation * drag / 2;
				}
				
				// A drag of 3.5 lets the camera glide to a stop after the finger lifts, since no
				// further force is added once isPanning is false.
				GetComponent<Rigidbody>().drag = panDrag;
				GetComponent<Rigidbody>().AddForce(drag, ForceMode.Acceleration);
				
				dirVector2 = Input.GetTouch(0).deltaPosition;
				Vector3 drag2 = new Vector3(dirVector2.x * -panSpeed, dirVector2.y * -panSpeed, 0.0f);
				if(Time.timeScale == 1) {
					// The background receives one fifth of the camera's force at normal speed and
					// one tenth at double speed.
					drag2 = rotation2 * drag2 / 5;
				} else if(Time.timeScale == 2) {
					drag2 = rotation2 * drag2 / 10;
				}
				
				bg.GetComponent<Rigidbody>().drag = panDrag;
				bg.GetComponent<Rigidbody>().AddForce(drag2, ForceMode.Acceleration);
			}
		}	
	}
}
