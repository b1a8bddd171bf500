/*
 * Fakes a loading bar by growing this object's x scale from zero in small random steps, then
 * removes the header, title and bar and loads the level stored under "LevelToLoad".
 */
using UnityEngine;

[System.Serializable]
public class LoadingProgressScript : MonoBehaviour {
    public string levelName;
    public virtual void Start() {
        int startWidth = 0;
        Vector3 scale = this.gameObject.transform.localScale;
        scale.x = startWidth;
        this.gameObject.transform.localScale = scale;
        // Invoke finds the method by name, so renaming setProgress stops the loop.
        this.Invoke("setProgress", 0.5f);
    }
    public virtual void setProgress() {
        // Each step adds 0.01 to 0.02, so reaching 1 takes about 50 to 100 steps.
        float newWidth = this.gameObject.transform.localScale.x + 0.02f * Random.Range(0.5f, 1f);
        Vector3 scale = this.gameObject.transform.localScale;
        scale.x = newWidth;
        this.gameObject.transform.localScale = scale;
        // Steps are spaced 0.02 to 0.06 seconds apart.
        if (!(this.gameObject.transform.localScale.x >= 1)) this.Invoke("setProgress", 0.1f * Random.Range(0.2f, 0.6f)); else {
            Destroy(GameObject.Find("LoadingHeader"));
            Destroy(GameObject.Find("LoadingTitle"));
            Destroy(this.gameObject);
            this.levelName = PlayerPrefs.GetString("LevelToLoad");
            Application.LoadLevel(this.levelName);
        }
    }
}
