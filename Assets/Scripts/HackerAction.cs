/*
 * Toggle button for one zombie action: a press and release on the button flips btnActivated and
 * its "pressed" animation. Activating sends setBtnActivated(false) to the seven other action
 * buttons to deselect them. In Level7 it also moves the hint under the tutorial arrow.
 */
using UnityEngine;

public class HackerAction : MonoBehaviour {

    /// <summary>
    /// Set on mouse down and cleared on mouse exit, so a release only toggles if the pointer stayed
    /// on the button after the press.
    /// </summary>
    private bool wasClicked = false;

    public bool btnActivated = false;

    void OnMouseDown()
    {
        wasClicked = true;
    }

    void OnMouseUp()
    {

        if (wasClicked)
        {
            if (PlayerPrefs.GetInt("SoundAnAus") == 1)
            {
                GetComponent<AudioSource>().Play();
            }
            if (btnActivated)
            {
                btnActivated = false;
                this.gameObject.GetComponent<Animator>().SetBool("pressed", false);
            }
            else
            {
                // GameObject.Find returns null for a missing or inactive object, so every named
                // button must be active in the scene, or SendMessage throws here.
                GameObject.Find("StopActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("KletterActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("ExplodeActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("vDigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("FliegenActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("DigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("BuilderActionBtn").SendMessage("setBtnActivated", false);
                btnActivated = true;
                this.gameObject.GetComponent<Animator>().SetBool("pressed", true);
                if(Application.loadedLevelName == "Level7" && GameObject.Find("HowtoPfeil") != null){
                    GameObject.Find("HinweisBtn").transform.parent= GameObject.Find("HowtoPfeil").transform;
                }
            }

        }

    }
    /// <summary>
    /// Receiver for the other buttons' SendMessage; clears the pressed animation whatever val is.
    /// </summary>
    void setBtnActivated(bool val)
    {
        btnActivated = val;
        this.gameObject.GetComponent<Animator>().SetBool("pressed", false);
    }

    void OnMouseExit()
    {
        wasClicked = false;
    }
}
