/*
 * Sets up the level's HUD in Awake for the mode chosen in the menu. Free mode turns off the text
 * writer, its panel and writing sound, and the time and checkpoint images, while keeping the
 * background sound. The other modes keep the writer running, and challenging mode hides only the
 * checkpoint image.
 */
using UnityEngine;

public class FreeMode : MonoBehaviour {


    public GameObject writingPanel;
    public GameObject bgSound;
    public GameObject writingSound;
    public GameObject timeImg;
    public GameObject checkpointImg;
    public WriteText obj;

	// Use this for initialization
	void Awake () {
        if (MainMenu.myMode == MainMenu.mode.free)
        {
            obj.enabled = false;
           

            writingPanel.SetActive(false);
            bgSound.SetActive(true);
            writingSound.SetActive(false);
            timeImg.SetActive(false);
            checkpointImg.SetActive(false);

        }
        else
        {
            obj.enabled = true;  
            if(MainMenu.myMode == MainMenu.mode.challenging)
            {
                checkpointImg.SetActive(false);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
