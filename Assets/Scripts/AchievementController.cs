/*
 * Turns an achievement key string into an on-screen object: setAchievement compares the key
 * against fifteen fixed names, clones the matching GameObject field with Instantiate and parents
 * the clone to the main camera's transform. The fields are public, so Unity serializes them and
 * they are meant to be assigned in the Inspector before any call. No state is kept between calls,
 * so calling twice with the same key makes two clones.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementController : MonoBehaviour {

    public GameObject tenGamesAch;
    public GameObject stopperAch;
    public GameObject stoneAch;
    public GameObject twentyGamesAch;
    public GameObject graberAch;
    public GameObject klettererAch;
    public GameObject fiftyGamesAch;
    public GameObject explosionAch;
    public GameObject vgraberAch;
    public GameObject hackerAch;
    public GameObject firstDeathAch;
    public GameObject fallschirmAch;
    public GameObject mullAch;
    public GameObject builderAch;
    public GameObject fuenfzigDeathAch;

    // Use this for initialization
    void Start () {
		
	}

    /// <summary>
    /// Keys are matched with ordinal, case-sensitive string equality, so "gameri" or an unknown key
    /// falls through every branch and creates nothing. Each branch pairs one key with one field,
    /// for example "Basher" with graberAch and "Miner" with hackerAch, so the key and the field
    /// name need not match.
    /// </summary>
    public void setAchievement(string s)
    {
        if (s == "GamerI")
        {
            GameObject a;
            a = Instantiate(tenGamesAch) as GameObject;
            // Camera.main looks up the first enabled camera tagged MainCamera, so the scene needs
            // one. Assigning transform.parent keeps the clone's world position, after which it
            // moves with the camera.
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Stopper")
        {
            GameObject a;
            a = Instantiate(stopperAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Stone")
        {
            GameObject a;
            a = Instantiate(stoneAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "GamerII")
        {
            GameObject a;
            a = Instantiate(twentyGamesAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Basher")
        {
            GameObject a;
            a = Instantiate(graberAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Climber")
        {
            GameObject a;
            a = Instantiate(klettererAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "GamerIII")
        {
            GameObject a;
            a = Instantiate(fiftyGamesAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Bomber")
        {
            GameObject a;
            a = Instantiate(explosionAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Digger")
        {
            GameObject a;
            a = Instantiate(vgraberAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Miner")
        {
            GameObject a;
            a = Instantiate(hackerAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "FirstDeath")
        {
            GameObject a;
            a = Instantiate(firstDeathAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Floater")
        {
            GameObject a;
            a = Instantiate(fallschirmAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;
        }
        else if (s == "Mole")
        {
            GameObject a;
            a = Instantiate(mullAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;

        }
        else if (s == "Builder")
        {
            GameObject a;
            a = Instantiate(builderAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;

        }
        else if (s == "DeathII")
        {
            // Every branch repeats the same clone-and-reparent steps, so adding an achievement
            // means adding a public field plus another else-if with its key.
            GameObject a;
            a = Instantiate(fuenfzigDeathAch) as GameObject;
            a.transform.parent = Camera.main.gameObject.transform;

        }
    }
}
