/*
 * Makes level buttons clickable from the current mode's saved unlock value each time this panel is
 * enabled. It makes every button unclickable again when the panel is disabled, so the next enable
 * starts from a clean state.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelLockImages : MonoBehaviour {

    public GameObject[] levels;

	// Use this for initialization
	void Start () {
	
	}
	
    void OnEnable()
    {

        int count = PlayerPrefs.GetInt("levels1");
        int count2 = PlayerPrefs.GetInt("levels2");

        if (MainMenu.myMode == MainMenu.mode.checkpoint)
        {
            print("level-----1" + count);
            unlock(count);
        }

        else if (MainMenu.myMode == MainMenu.mode.challenging)
        {
            print("level-----22" + count2);
            unlock2(count2);
        }
    }


    void OnDisable()
    {
        print("disable");
        for(int a = 0; a < levels.Length; a++)
        {
            levels[a].GetComponent<Button>().interactable = false;
        }
    }
	void Update () {
	
	}

    /// <summary>
    /// A saved value n enables buttons 0 to n-2. For example, a value of 4 enables levels[0],
    /// levels[1] and levels[2], while 0 or 1 enables none. unlock2 follows the same rule for the
    /// challenging value.
    /// </summary>
    void unlock(int a)
    {
        for (int b = 2; b <= a; b++)
        {
            levels[b-2].GetComponent<Button>().interactable = true;
            
        }

    }

    void unlock2(int b)
    {
        for (int a = 2; a <= b; a++)
        {
            levels[a - 2].GetComponent<Button>().interactable = true;
            
        }
    }

}
