/*
 * Toggle button for the vDig action. A click that stays on the button switches btnActivated and
 * the "pressed" animation. Switching it on tells the seven other action buttons to deactivate
 * through SendMessage. In Level5 it moves HinweisBtn under the tutorial arrow while that arrow
 * exists.
 */
using UnityEngine;

public class vDigAction : MonoBehaviour {

    /// <summary>
    /// Raised by a press and dropped by leaving the button, so only a release over the button
    /// counts as a click.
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
                // A button name that isn't found returns null here, and the SendMessage call then
                // throws.
                GameObject.Find("StopActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("KletterActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("ExplodeActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("DigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("FliegenActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("HackerActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("BuilderActionBtn").SendMessage("setBtnActivated", false);
                btnActivated = true;
                this.gameObject.GetComponent<Animator>().SetBool("pressed", true);
                if (Application.loadedLevelName == "Level5" && GameObject.Find("HowtoPfeil") != null)
                {
                    GameObject.Find("HinweisBtn").transform.parent = GameObject.Find("HowtoPfeil").transform;
                }
            }

        }

    }
    /// <summary>
    /// Invoked by name from sibling buttons; the pressed flag is cleared regardless of val.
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
