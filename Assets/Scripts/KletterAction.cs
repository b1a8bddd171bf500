/*
 * Toggle button for the climbing action. A press and release that stays on the button flips
 * btnActivated and the "pressed" animator flag. Turning it on sends setBtnActivated(false) to the
 * seven other action buttons so they drop their selection. In Level3 and Level6 it also attaches a
 * hint object to the tutorial arrow.
 */
using UnityEngine;

public class KletterAction : MonoBehaviour {

    /// <summary>
    /// True only between a mouse down and a release without leaving the button; OnMouseExit clears
    /// it, which cancels a drag-off.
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
                GameObject.Find("DigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("StopActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("ExplodeActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("vDigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("FliegenActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("HackerActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("BuilderActionBtn").SendMessage("setBtnActivated", false);
                btnActivated = true;
                this.gameObject.GetComponent<Animator>().SetBool("pressed", true);
                // In Level3 the hint moves only while HowtoPfeil still exists; otherwise nothing
                // is reparented.
                if (Application.loadedLevelName == "Level3" && GameObject.Find("HowtoPfeil") != null)
                {
                    GameObject.Find("HinweisBtn").transform.parent = GameObject.Find("HowtoPfeil").transform;
                }
                // Level6 checks only for HinweisBtn2, while HowtoPfeil is looked up unchecked, so
                // that arrow must also be in the scene.
                if (Application.loadedLevelName == "Level6" && GameObject.Find("HinweisBtn2") != null)
                {
                    GameObject.Find("HinweisBtn2").transform.parent = GameObject.Find("HowtoPfeil").transform;
                }
            }

        }

    }
    /// <summary>
    /// Called by name through SendMessage from the other buttons; always resets the animation to
    /// unpressed.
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
