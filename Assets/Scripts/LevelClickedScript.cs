/*
 * Level-select tile that decides in Start, from saved progress, whether it stays clickable, shows
 * a star rating or is swapped for a lock. Clicking it stores its name as LevelToLoad and switches
 * to the Loading scene. The GameObject's name must be "Level" followed by the level number,
 * because the lock test, the star lookup and the stored LevelToLoad value all come from that name.
 */
using UnityEngine;
 using System;
 
 public class LevelClickedScript : MonoBehaviour {
 	
 	String levelName;
 	bool wasClicked = false;
 	/// <summary>
 	/// Highest finished level number, read from the levelGeschafft key.
 	/// </summary>
 	int levelGeschafft;
 	/// <summary>
 	/// Level number parsed from the object name, e.g. "Level12" gives 12.
 	/// </summary>
 	int levelNameInt;
 	public GameObject star1;
 	public GameObject star2;
 	public GameObject star3;
 	public GameObject schloss;
 
 	// Use this for initialization
 	void Start () {
 
 		levelName = gameObject.name;
 		
 		
         // With no progress saved at all, only Level1 stays playable.
         if(!PlayerPrefs.HasKey("levelGeschafft")){
 			
           if(levelName == "Level1"){
 			
           }
           else{
 				
             // The lock is spawned at the tile's position and the tile is destroyed, so no click
             // handler is left for a locked level.
             Instantiate(schloss, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0), Quaternion.identity);
             Destroy(gameObject);
           }
 			
         }
         //Level wurde schon geschafft
         else{
 			
 			//Level das geladen wird aus der Variable extrahieren
 			levelGeschafft = PlayerPrefs.GetInt("levelGeschafft");
 			//level-Name zum Int Umwandeln
 			levelNameInt = int.Parse(levelName.Substring(5,levelName.Length-5));
 			
 			
             // A tile is open up to one level past the highest finished one: with levelGeschafft
             // 3, Level4 stays clickable without stars and Level5 is replaced by a lock.
             if(levelGeschafft+1 >= levelNameInt){
 				
               // Only finished levels show stars. The index is levelNameInt-1, so Level1 reads
               // stars[0]; a value other than 1, 2 or 3 shows no star prefab.
               if(levelGeschafft >= levelNameInt){
 				
 				//stars holen und anzeigen
                 int[] stars = PlayerPrefsX.GetIntArray("starsLevel");
 				
                 if(stars[levelNameInt-1] == 1){
                   // The star prefab sits 0.5 units below the tile and is parented to it, so it
                   // moves and is destroyed with the tile.
                   GameObject star1Inst = (GameObject)Instantiate (star1, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-0.5f, 0), Quaternion.identity);
                   star1Inst.transform.parent = gameObject.transform;
                 }
				
                 else if(stars[levelNameInt-1] == 2){
                   GameObject star2Inst = (GameObject)Instantiate (star2, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-0.5f, 0), Quaternion.identity);
                   star2Inst.transform.parent = gameObject.transform;
                 }
				
                 else if(stars[levelNameInt-1] == 3){
                   GameObject star3Inst = (GameObject)Instantiate (star3, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-0.5f, 0), Quaternion.identity);
                   star3Inst.transform.parent = gameObject.transform;
                 }
 				
               }
 			
             }
 			
 		//Level ist noch gesperrt
             else{
             Instantiate(schloss, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0), Quaternion.identity);
             Destroy(gameObject);
             }
 			
         }
 			
 	}
 	
 	void OnMouseDown(){
 		wasClicked = true;
 	}
 	
 	void OnMouseUp(){
 		
 		// OnMouseUp fires even when the release happens off the tile; OnMouseExit clears
 		// wasClicked, so only a release still on the tile loads the level.
 		if(wasClicked){
 			
 			//Level wird geladen
 			PlayerPrefs.SetString("LevelToLoad", levelName);
 			// Writes LevelToLoad to disk right away instead of waiting for the application to
 			// quit.
 			PlayerPrefs.Save();
 			Application.LoadLevel("Loading");
 			
 		}
 		
 	}
 	
 	void OnMouseExit(){
 		wasClicked = false;
 	}
 	
 }
