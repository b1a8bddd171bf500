/*
 * Close button for the achievements screen: a press-and-release plays a clip when SoundAnAus is 1,
 * spawns the menuItems prefab and destroys the achievements screen instance.
 */
using UnityEngine;
 
 public class exitAchievements : MonoBehaviour {
 	
 	bool wasClicked = false;
 	public AudioClip audioFile;
 	public GameObject menuItems;
 
 	// Use this for initialization
 	void Start () {
 		
 	}
 	
 	// Update is called once per frame
 	void Update () {
 
 	}
 	
 	void OnMouseDown(){
 		wasClicked = true;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", true);
 	}
 	
 	void OnMouseUp(){
         if(wasClicked){
           if(PlayerPrefs.GetInt("SoundAnAus") == 1){
             AudioSource.PlayClipAtPoint(audioFile, transform.position);
           }
 			gameObject.GetComponent<Animator>().SetBool("pressed", false);
 			Instantiate (menuItems);
 			// Unity names an instance of a prefab called Achievements "Achievements(Clone)", so
 			// the open screen is found by that name.
 			Destroy(GameObject.Find ("Achievements(Clone)"));
 		}
 	}
 	
 	void OnMouseExit(){		
 		wasClicked = false;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", false);
 	}
 	
 }
