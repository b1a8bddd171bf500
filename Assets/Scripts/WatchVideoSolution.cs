using UnityEngine;
using System.Collections;

/// <summary>
/// Button that opens vURL in the browser or system handler on release, with the same
/// press-and-release guard as the other buttons.
/// </summary>
public class WatchVideoSolution : MonoBehaviour 
{   
	bool wasClicked;	// checks if the MouseUp is registered on this collider

	public string vURL;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown() {
		wasClicked = true;
		// calling the key-frame (idle->pressed and reverse)
		
		this.gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	void OnMouseUp() {
		// The release only counts if the press began here and the pointer never left the collider.
		if(wasClicked) {
			this.gameObject.GetComponent<Animator>().SetBool("pressed", false);	
			
			Application.OpenURL(vURL);
			// Sound plays only when the "SoundAnAus" preference is exactly 1; a missing key reads
			// as 0 and stays silent.
			if(PlayerPrefs.GetInt("SoundAnAus")==1) {
				GetComponent<AudioSource>().Play();
			}
		}	
	}
	protected IEnumerator CoroutinePlayMovie()
	{
		Handheld.PlayFullScreenMovie (vURL, Color.black, FullScreenMovieControlMode.Full);
		yield return new WaitForSeconds(2f);
	}
	
	void OnMouseExit() {
		wasClicked = false;
		this.gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
	
}
