/*
 * In challenging mode, turns on one of the PlayerScript2 to PlayerScript8 components on this
 * object according to MainMenu.levelNo, so only that level's stop-and-passenger routine runs; the
 * enabled script's Start then destroys its siblings.
 */
using UnityEngine;

public class PassSpawnScripts : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        spawnPassScripts();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void spawnPassScripts()
    {
        // Any other mode, or a level number outside 1 to 10, enables nothing and leaves every
        // PlayerScript component as set in the scene.
        if (MainMenu.myMode == MainMenu.mode.challenging)
        {
            if (MainMenu.levelNo == 1)
            {
                transform.GetComponent<PlayerScript2>().enabled = true;
            }
            else if (MainMenu.levelNo == 2)
            {
                transform.GetComponent<PlayerScript3>().enabled = true;
            }
            else if (MainMenu.levelNo == 3)
            {
                transform.GetComponent<PlayerScript4>().enabled = true;
            }
            else if (MainMenu.levelNo == 4)
            {
                transform.GetComponent<PlayerScript5>().enabled = true;
            }
            else if (MainMenu.levelNo == 5)
            {
                transform.GetComponent<PlayerScript6>().enabled = true;
            }
            else if (MainMenu.levelNo == 6)
            {
                transform.GetComponent<PlayerScript7>().enabled = true;
            }
            else if (MainMenu.levelNo == 7)
            {
                transform.GetComponent<PlayerScript8>().enabled = true;
            }
            else if (MainMenu.levelNo == 8)
            {
                transform.GetComponent<PlayerScript6>().enabled = true;
            }
            else if (MainMenu.levelNo == 9)
            {
                transform.GetComponent<PlayerScript7>().enabled = true;
            }
            else if (MainMenu.levelNo == 10)
            {
                transform.GetComponent<PlayerScript8>().enabled = true;
            }
        }
    }
}
