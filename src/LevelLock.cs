/*
 * Saves progress when enabled. In checkpoint or challenging mode it raises that mode's stored
 * value to levelNo + 1 and never lowers it; for example, level 3 with a stored 2 saves 4. Free
 * mode stores nothing.
 */
using UnityEngine;

public class LevelLock : MonoBehaviour {

    void OnEnable()
    {
        if(MainMenu.myMode == MainMenu.mode.checkpoint)
        {
            if(PlayerPrefs.GetInt("levels1") < (MainMenu.levelNo + 1))
            {
                PlayerPrefs.SetInt("levels1", MainMenu.levelNo + 1);
            }
        }
        else if(MainMenu.myMode == MainMenu.mode.challenging)
        {
            if (PlayerPrefs.GetInt("levels2") < (MainMenu.levelNo + 1))
            {
                PlayerPrefs.SetInt("levels2", MainMenu.levelNo + 1);
            }
        }



    }

    void OnDisable()
    {

    }
}
