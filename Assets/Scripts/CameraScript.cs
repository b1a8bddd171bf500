using UnityEngine;

/// <summary>
/// Main camera setup: background music, quit dialog on Escape, and language choice on first launch.
/// </summary>
[System.Serializable]
public class CameraScript : MonoBehaviour {

	/// <summary>
	/// Mirrors the music state; setSound flips it, so it must match "SoundAnAus" at start.
	/// </summary>
	public bool soundOnOff = true;
	public GameObject quitGO;
	public GameObject chooseLang;
	
	public virtual void Start() {
		Camera.main.orthographic = true;
		Camera.main.orthographicSize = 5;
		if (GetComponent<AudioSource>() != null){
			if (PlayerPrefs.GetInt("SoundAnAus")==1 || !PlayerPrefs.HasKey("SoundAnAus")){
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().loop = true;
				soundOnOff = true;
			}else if (PlayerPrefs.HasKey("SoundAnAus")) soundOnOff = false; else soundOnOff = true;
		}
		
		// Keeps the screen awake while the menu is shown.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Until a language button stores "FirstAppStart", the language picker replaces the menu on
		// every start.
		if(!PlayerPrefs.HasKey("FirstAppStart") ){
			Instantiate(chooseLang, new Vector3(0, 0.4f, 0), transform.rotation);
			if(GameObject.Find("MenuItems"))Destroy(GameObject.Find("MenuItems"));
			else Destroy(GameObject.Find("MenuItems(Clone)"));
		}
	}
	
	/// <summary>
	/// Flips music regardless of the stored flag; the caller updates the flag.
	/// </summary>
	public virtual void setSound() {
		if (GetComponent<AudioSource>() != null){
			if (soundOnOff){
				soundOnOff = false;
				GetComponent<AudioSource>().Stop();
			}else{
				soundOnOff = true;
				GetComponent<AudioSource>().Play();
			}
		}
	}

	public virtual void Update (){
		// when the players presses ESC , the QUIT Interface will be displayed in front of the camera.
		if(quitGO != null && Input.GetKeyDown(KeyCode.Escape) && GameObject.Find(quitGO.name + "(Clone)") == null){
			// Parented to the camera so it follows the view; no second copy while one is shown.
			GameObject quitObj = (GameObject) Instantiate(quitGO, transform.position, transform.rotation);
			quitObj.transform.parent = this.transform;
		}
	}
}
