/*
 * Press-and-release button that shows a pressed animation state, plays its own AudioSource when
 * SoundAnAus is 1, and opens a fixed web page; sliding off before release cancels it.
 */
using UnityEngine;
 
 public class GPlusBtnScript : MonoBehaviour {
 	
 	private bool wasClicked = false;
 	
 	void OnMouseDown(){
 		wasClicked = true;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", true);
 	}
 	
 	void OnMouseUp(){
 		
 		if(wasClicked){
 			
 		if(PlayerPrefs.GetInt("SoundAnAus") == 1){
 		GetComponent<AudioSource>().Play();
 		}
 			
 		gameObject.GetComponent<Animator>().SetBool("pressed", false);    
     Application.OpenURL("https://profile.example/developer/about");
     }
 	}
 	
 	void OnMouseExit(){		
 		wasClicked = false;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", false);
 	}
 	
 }
