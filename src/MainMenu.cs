/*
 * Runs the main menu and hands the choices on to the game scene through static fields: level
 * number, sound state and mode. Start begins loading scene 2 in the background with activation
 * held back. Choosing a level or free mode shows child 0, waits three seconds, then lets that load
 * finish. Screens are switched by child index, so child order matters: play hides 1 and shows 4, a
 * mode choice shows 2, and 3 is the quit prompt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {

    /// <summary>
    /// These statics survive the scene change for the level scripts to read; levelNo runs from 1 to
    /// 20 here.
    /// </summary>
    public static int levelNo;
    /// <summary>
    /// 0 means muted and 1 means full volume.
    /// </summary>
    public static int soundNo;
    /// <summary>
    /// The pending background load of scene 2, created in Start and released by load_Loading.
    /// </summary>
    AsyncOperation myAsync;

    public GameObject SoundOn;
    public GameObject SoundOff;

    public enum mode
    {
        checkpoint,
        challenging,
        free
    }

    public static mode myMode;

	// Use this for initialization
	void Start () {
        // StartCoroutine runs loadLevel up to its first yield right away, so myAsync is already
        // set before any button can start load_Loading.
        StartCoroutine(loadLevel());
        // AudioListener.volume is global and persists across scenes, so returning from a level
        // restores the icons and soundNo. A volume between 0 and 1 matches neither branch.
        if(AudioListener.volume == 0)
        {
            SoundOn.SetActive(false);
            SoundOff.SetActive(true);
           soundNo = 0;
        }

        else if (AudioListener.volume == 1)
        {
            SoundOn.SetActive(true);
            SoundOff.SetActive(false);
            soundNo = 1;
        }



        AdsScript.ShowAdmob();
        AdsScript.ShowBottomRightNativeAd();
        AdsScript.ShowTopRightNativeAd();

    }



    void Update()
    {

        // Escape only opens the quit prompt while the start panel is showing, once a press.
        if (Input.GetKeyDown(KeyCode.Escape) && transform.GetChild(1).gameObject.activeInHierarchy )
        {
            GetComponent<AudioSource>().Play();
            transform.GetChild(3).gameObject.SetActive(true);
            AdsScript.RemoveTopRightNativeAd();
            AdsScript.RemoveBottomRightNativeAd();
        }
    }
	
    /// <summary>
    /// Buttons pass a command string, and trimming and lower-casing make "Level3 " match "level3".
    /// An unknown string only plays the click sound.
    /// </summary>
    public void MenuSelection(string str)
    {
        str = str.Trim();
        str = str.ToLower();

        GetComponent<AudioSource>().Play();
        switch(str)
        {
            // Each level case stores its number and starts the shared loading coroutine; the mode
            // chosen earlier decides what that number means in the level scene.
            case "level1":
                levelNo = 1;
                StartCoroutine(load_Loading());
                break;

            case "level2":
                levelNo = 2;
                StartCoroutine(load_Loading());
                break;

            case "level3":
                levelNo = 3;
                StartCoroutine(load_Loading());
                break;

            case "level4":
                levelNo = 4;
                StartCoroutine(load_Loading());
                break;

            case "level5":
                levelNo = 5;
                StartCoroutine(load_Loading());
                break;

            case "level6":
                levelNo = 6;
                StartCoroutine(load_Loading());
                break;

            case "level7":
                levelNo = 7;
                StartCoroutine(load_Loading());
                break;

            case "level8":
                levelNo = 8;
                StartCoroutine(load_Loading());
                break;

            case "level9":
                levelNo = 9;
                StartCoroutine(load_Loading());
                break;

            case "level10":
                levelNo = 10;
                StartCoroutine(load_Loading());
                break;

            case "level11":
                levelNo = 11;
                StartCoroutine(load_Loading());
                break;

            case "level12":
                levelNo = 12;
                StartCoroutine(load_Loading());
                break;

            case "level13":
                levelNo = 13;
                StartCoroutine(load_Loading());
                break;

            case "level14":
                levelNo = 14;
                StartCoroutine(load_Loading());
                break;

            case "level15":
                levelNo = 15;
                StartCoroutine(load_Loading());
                break;

            case "level16":
                levelNo = 16;
                StartCoroutine(load_Loading());
                break;

            case "level17":
                levelNo = 17;
                StartCoroutine(load_Loading());
                break;

            case "level18":
                levelNo = 18;
                StartCoroutine(load_Loading());
                break;

            case "level19":
                levelNo = 19;
                StartCoroutine(load_Loading());
                break;

            case "level20":
                levelNo = 20;
                StartCoroutine(load_Loading());
                break;

            case "play":
                transform.GetChild(1).gameObject.SetActive(false);
                transform.GetChild(4).gameObject.SetActive(true);
                AdsScript.RemoveTopRightNativeAd();
                AdsScript.RemoveBottomRightNativeAd();
                break;

            case "backfromlevel":
                transform.GetChild(4).gameObject.SetActive(true);
                transform.GetChild(2).gameObject.SetActive(false);
                AdsScript.ShowStartApp();
                AdsScript.RemoveTopRightNativeAd();
                AdsScript.RemoveBottomRightNativeAd();
                break;

            case "backfrommode":
                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(false);
                AdsScript.ShowStartApp();
                break;

            case "rateus":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
                break;

            // The visible icon reflects the current state, so pressing sound-on mutes and shows
            // sound-off, and pressing sound-off restores full volume.
            case "soundon":
                AudioListener.volume = 0;
                SoundOn.SetActive(false);
                SoundOff.SetActive(true);
                soundNo = 0;
                break;

            case "soundoff":
                AudioListener.volume = 1;
                SoundOn.SetActive(true);
                SoundOff.SetActive(false);
                soundNo = 1;
                break;

            case "yes":
                Application.Quit();
                break;

            case "no":
                transform.GetChild(3).gameObject.SetActive(false);
                AdsScript.ShowBottomRightNativeAd();
                AdsScript.ShowTopRightNativeAd();
                break;

            case "checkpoint":
                myMode = mode.checkpoint;
                transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(false);
                AdsScript.ShowBottomRightNativeAd();
                AdsScript.ShowTopRightNativeAd();
                break;

            case "challenging":
                myMode = mode.challenging;
                transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(4).gameObject.SetActive(false);
                AdsScript.ShowBottomRightNativeAd();
                AdsScript.ShowTopRightNativeAd();
                break;

            // Free mode skips level selection and loads at once, and levelNo keeps whatever value
            // it last had.
            case "free":
                myMode = mode.free;
                transform.GetChild(4).gameObject.SetActive(false);

                StartCoroutine(load_Loading());
                AdsScript.ShowBottomRightNativeAd();
                AdsScript.ShowTopRightNativeAd();
                break;


        }

    }




    /// <summary>
    /// While allowSceneActivation is false, scene 2 finishes loading but stays inactive and the
    /// operation never completes. This coroutine therefore stays waiting until load_Loading sets
    /// the flag.
    /// </summary>
    IEnumerator loadLevel()
    {
        myAsync = Application.LoadLevelAsync(2);
        myAsync.allowSceneActivation = false;
        yield return myAsync;
    }

    /// <summary>
    /// Swaps the corner ads for the centre ad and replaces the level panel with the loading panel.
    /// It then waits three seconds of scaled time before letting scene 2 activate.
    /// </summary>
    IEnumerator load_Loading()
    {
        AdsScript.RemoveTopRightNativeAd();
        AdsScript.RemoveBottomRightNativeAd();
        AdsScript.ShowCenterNativeAd();
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        myAsync.allowSceneActivation = true;
    }
}
