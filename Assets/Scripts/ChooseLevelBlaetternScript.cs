/*
 * Page-turn button for the level selection: vorZurueck chooses the direction ("vor" forward,
 * "zurueck" back) and aktuelleSeite the page this button sits on. On release it destroys every
 * object tagged Schloss, spawns the neighbouring page prefab and destroys the current page's
 * clone, found by its "(Clone)" name.
 */
using UnityEngine;

[System.Serializable]
public class ChooseLevelBlaetternScript : MonoBehaviour {

	public string vorZurueck;
	/// <summary>
	/// Expected 1 to 4; with vor, page 4 has no next page, and with zurueck, page 1 has no previous
	/// one, so only the sound and lock clearing happen.
	/// </summary>
	public int aktuelleSeite = 0;
	private bool wasClicked = false;
	public AudioClip audioFile;
	public GameObject chooseLevelPref1;
	public GameObject chooseLevelPref2;
	public GameObject chooseLevelPref3;
	public GameObject chooseLevelPref4;
	
	public virtual void Start (){
	
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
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

			// Every Schloss-tagged object goes, whichever page it belongs to, before the new page
			// is spawned.
			if( GameObject.FindGameObjectsWithTag("Schloss") != null ){
	            GameObject[] schloesser = GameObject.FindGameObjectsWithTag("Schloss");
	            for (int i = 0; i < schloesser.Length; i++) {
	                Destroy(schloesser[i]);
	            }
	        }

		
			gameObject.GetComponent<Animator>().SetBool("pressed", false);
			// Example: vor on page 2 spawns chooseLevelPref3 and destroys
			// "chooseLevelPref2(Clone)".
			if( vorZurueck == "vor" ){
				if( aktuelleSeite == 1 ){
					Instantiate(chooseLevelPref2);
					Destroy(GameObject.Find("chooseLevelPref1(Clone)") );
				}else if( aktuelleSeite == 2 ){
					Instantiate(chooseLevelPref3);
					Destroy(GameObject.Find("chooseLevelPref2(Clone)") );
				}else if( aktuelleSeite == 3 ){
					Instantiate(chooseLevelPref4);
					Destroy(GameObject.Find("chooseLevelPref3(Clone)") );
				}
			}
			if( vorZurueck == "zurueck" ){
				if( aktuelleSeite == 2 ){
					Instantiate(chooseLevelPref1);
					Destroy(GameObject.Find("chooseLevelPref2(Clone)") );
				}else if( aktuelleSeite == 3 ){
					Instantiate(chooseLevelPref2);
					Destroy(GameObject.Find("chooseLevelPref3(Clone)") );
				}else if( aktuelleSeite == 4 ){
					Instantiate(chooseLevelPref3);
					Destroy(GameObject.Find("chooseLevelPref4(Clone)") );
				}
			}
		}
	}
	
	public virtual void OnMouseExit (){
		wasClicked = false;
		gameObject.GetComponent<Animator>().SetBool("pressed", false);
	}
}
