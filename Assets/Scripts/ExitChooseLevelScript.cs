/*
 * Back button on a level-selection page: on release it spawns menuItem, destroys the page clone
 * chosen by aktuelleSeite and removes every Schloss-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class ExitChooseLevelScript : MonoBehaviour {

	private bool wasClicked = false;
	/// <summary>
	/// Set per page instance to 1 to 4; it picks which "chooseLevelPrefN(Clone)" is destroyed, and
	/// any other value leaves the page in place while the menu is still spawned.
	/// </summary>
	public int aktuelleSeite = 0;
	public AudioClip audioFile;
	public GameObject menuItem;
	
	public virtual void Start (){
	
	}
	
	public virtual void Update (){
	
	}
	
	public virtual void OnMouseDown (){
		wasClicked = true;
		gameObject.GetComponent<Animator>().SetBool("pressed", true);
	}
	
	public virtual void OnMouseUp (){
		if(wasClicked){
			if(PlayerPrefs.GetInt("SoundAnAus")==1)AudioSource.PlayClipAtPoint(audioFile, transform.position);
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			Instantiate(menuItem);
			if( aktuelleSeite == 1 ) Destroy(GameObject.Find("chooseLevelPref1(Clone)")  );
			else if( aktuelleSeite == 2 )Destroy(GameObject.Find("chooseLevelPref2(Clone)")  );
			else if( aktuelleSeite == 3 )Destroy(GameObject.Find("chooseLevelPref3(Clone)")  );
			else if( aktuelleSeite == 4 )Destroy(GameObject.Find("chooseLevelPref4(Clone)")  );
			// the locks
			if( GameObject.FindGameObjectsWithTag("Schloss") != null ){
	            // All locks go regardless of page, the same cleanup the page-turn button does.
	            GameObject[] schloesser = GameObject.FindGameObjectsWithTag("Schloss");
	            for (int i = 0; i < schloesser.Length; i++) {
	                Destroy(schloesser[i]);
	            }
	        }
		}
		
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
