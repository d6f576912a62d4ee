/*
 * Runs a level. Start applies the menu's sound choice, clears the shared outcome flags and
 * restores normal time. Each frame, Update shows the checkpoint count and, outside free mode,
 * reads the static stop flags, which other scripts set, to fail or complete the level. Pause,
 * Resume, Restart, Menu and Next are button handlers that set Time.timeScale before showing panels
 * or reloading scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GamePlay : MonoBehaviour {

    public GameObject pausePanel;
    public GameObject LevelCompletePanel;
    public GameObject LevelFailPanel;
    public GameObject checkpointImg;
    public Text chkpoints;


    public static bool isComplete;
    public static bool isFail;

    /// <summary>
    /// Statics survive a scene reload, so Start must reset all four of these together, or a
    /// restarted level would end at once.
    /// </summary>
    public static bool stop;
    public static bool stop2;
    public static bool stop3;
    public static bool stoplast;



    // Use this for initialization
    void Start () {


        // soundNo comes from the main menu; only 0 and 1 change the volume, and any other value
        // leaves it as it is.
        if (MainMenu.soundNo == 0)
        {
            AudioListener.volume = 0;
        }

        if (MainMenu.soundNo == 1)
        {
            AudioListener.volume = 1;
        }

        isComplete = false;
        isFail = false;
        stoplast = false;
        stop3 = false;
        stop2 = false;
        stop = false;
        // Restores normal time, because the pause, fail and complete paths leave timeScale at 0.
        Time.timeScale = 1;

        if(MainMenu.myMode == MainMenu.mode.challenging)
        {
            checkpointImg.SetActive(false);
        }

        AdsScript.RemoveCenterNativeAd();
       
        AdsScript.ShowAdmob();
        AdsScript.ShowRightBanner();
	}
	
	// Update is called once per frame
	void Update () {

        // The static checkpoint count is copied into the label every frame, so nothing has to
        // signal when it changes.
        chkpoints.text = PlayerScripts.lenght_checkPoints.ToString();

        if (MainMenu.myMode != MainMenu.mode.free)
        {
                LevelsFailing();
       }
	
	}


    public void Pause()
    {
        GetComponent<AudioSource>().Play();
        Time.timeScale = 0;
        pausePanel.SetActive(true);
        AdsScript.ShowAdOnLevelCompleteOrPause();
    }

    public void Resume()
    {
        GetComponent<AudioSource>().Play();
        Time.timeScale = 1;    
        pausePanel.SetActive(false);
    }

    public void Restart()
    {
        GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Menu()
    {
                
        GetComponent<AudioSource>().Play();

        Time.timeScale = 1;
        Loading1.isAds = true;
        Application.LoadLevel(0);

        AdsScript.RemoveBanner();
    }

    public void Next()
    {
        GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        // Raises the static level number before reloading the same scene, so the scene's setup
        // reads the new value.
        MainMenu.levelNo += 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// For levels 1 and 2, stoplast set while stop is still false fails the level, and both flags
    /// set start completion. Levels 3 to 6, 8 and 9 also require stop2, and levels 7 and 10 also
    /// require stop3. Any later flag set while stop is false counts as a failure, and levels above
    /// 10 never end here.
    /// </summary>
    void LevelsFailing()
    {
        if (MainMenu.myMode == MainMenu.mode.challenging)
        {
            if (MainMenu.levelNo == 1)
            {

                print("Run_Run_Run_Run_Run_" + stop + stoplast);
                if (!stop && stoplast)
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                    
                }

                else if(stop &&  stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }


            if (MainMenu.levelNo == 2)
            {
                if (!stop && stoplast)
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }

            if (MainMenu.levelNo == 3)
            {
                // Example for level 3: stop2 set first fails at once. Setting stop, then stop2,
                // then stoplast matches neither branch until all three hold, and then completion
                // starts.
                if (!stop && (stop2 || stoplast))
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stop2 && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }


            if (MainMenu.levelNo == 4)
            {
                if (!stop && (stop2 || stoplast))
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stop2 && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }

            if ( MainMenu.levelNo == 5  || MainMenu.levelNo == 8)
            {
                if (!stop && (stop2 || stoplast))
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stop2 && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }

            if (MainMenu.levelNo == 6 || MainMenu.levelNo == 9)
            {
                if (!stop && (stop2 || stoplast))
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stop2 && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }

            if(MainMenu.levelNo == 7 || MainMenu.levelNo == 10)
            {
                if (!stop && (stop2 || stoplast || stop3))
                {
                    Time.timeScale = 0;
                    LevelFailPanel.SetActive(true);
                }

                else if (stop && stop2 && stop3  && stoplast)
                {
                    StartCoroutine(loadComplete());
                }
            }


          


        }
    }

    /// <summary>
    /// Waits ten seconds of scaled game time, so a pause during the wait delays it, then freezes
    /// time and shows the completion panel.
    /// </summary>
    IEnumerator loadComplete()
    {

        yield return new WaitForSeconds(10f);
        Time.timeScale = 0;
        LevelCompletePanel.SetActive(true);
    }

}
