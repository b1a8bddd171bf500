/*
 * Toggle button for the stop action. A click that begins and ends on the button flips btnActivated
 * and the "pressed" animation. Selecting it sends setBtnActivated(false) to the seven other action
 * buttons so they show as unpressed. In Level2 the tutorial hint is reparented to the arrow.
 */
using UnityEngine;

public class StopAction : MonoBehaviour {

    /// <summary>
    /// Guards OnMouseUp: set on press, cleared when the pointer leaves, so dragging off and
    /// releasing changes nothing.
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
                // Every listed button must be present and active, since a null from
                // GameObject.Find makes SendMessage throw.
                GameObject.Find("DigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("KletterActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("ExplodeActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("vDigActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("FliegenActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("HackerActionBtn").SendMessage("setBtnActivated", false);
                GameObject.Find("BuilderActionBtn").SendMessage("setBtnActivated", false);
                btnActivated = true;
                this.gameObject.GetComponent<Animator>().SetBool("pressed", true);
                if (Application.loadedLevelName == "Level2" && GameObject.Find("HowtoPfeil") != null)
                {
                    GameObject.Find("HinweisBtn").transform.parent = GameObject.Find("HowtoPfeil").transform;
                }
            }

        }

    }
    /// <summary>
    /// Target of the other buttons' SendMessage; the animation is reset to unpressed even if val is
    /// true.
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
