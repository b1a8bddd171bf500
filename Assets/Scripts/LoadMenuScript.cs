/*
 * Back-to-menu button: a press-and-release resets the pressed animation, restores normal game
 * speed and loads the Menu scene, waiting 0.2 s first to play a click clip when SoundAnAus is 1.
 */
using UnityEngine;
 
 public class LoadMenuScript : MonoBehaviour {
 	
 	bool wasClicked = false;
 	public AudioClip audioFile;
 
 	// Use this for initialization
 	void Start () {
 		gameObject.GetComponent<Animator>().SetBool("pressed", false);
 	}
 	
 	void OnMouseDown(){
 		wasClicked = true;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", true);
 	}
 	
 	void OnMouseUp(){
 		
 		if(wasClicked){
 			
 			gameObject.GetComponent<Animator>().SetBool("pressed", false);
 				// This must come before the Invoke below: Invoke runs on scaled time, so with
 				// timeScale left at 0 by a pause, nextStep would never fire.
 				Time.timeScale = 1; //falls das Spiel pausiert war
 			
 		if(PlayerPrefs.GetInt("SoundAnAus") == 1){
 			AudioSource.PlayClipAtPoint(audioFile, transform.position);
             Invoke("nextStep", 0.2f);
         }
 			
         else{
             Application.LoadLevel("Menu");
         }
 			
 		}
 		
 	}
 	
     void nextStep()
 	{
 
 		Application.LoadLevel("Menu");
 	}
 	
 	void OnMouseExit(){		
 		wasClicked = false;		
 		gameObject.GetComponent<Animator>().SetBool("pressed", false);
 	}
 }
