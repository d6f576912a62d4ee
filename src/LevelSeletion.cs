/*
 * Activates one level object and moves the player to its spawn point for the chosen mode and level
 * number, then hides the hand object three seconds later. Both arrays hold checkpoint entries at
 * index levelNo - 1 and challenging entries at levelNo + 9.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSeletion : MonoBehaviour {


    public GameObject myPlayer;
    public GameObject hand;
    public GameObject[] levels;
    public GameObject[] spawnPoints;
    public GameObject environ;

	// Use this for initialization
	void Start () {
        environ.SetActive(true);
	}
	
    /// <summary>
    /// Free mode matches neither branch, so no level is switched and the player is not moved; only
    /// the hand timer runs.
    /// </summary>
    public void StartLevels()
    {

        if(MainMenu.myMode == MainMenu.mode.checkpoint)
        {
            selectLevel();
            SelectSpawnPoint2();
        }

        else if(MainMenu.myMode == MainMenu.mode.challenging)
        {
            selectLevelPass();
            SelectSpawnPoint();
        }
        StartCoroutine(HideHand());
     
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void selectLevel()
    {
        for (int a = 0; a < levels.Length; a++)
        {
            levels[a].SetActive(false);
        }

        levels[MainMenu.levelNo - 1].SetActive(true);
    }

    public void selectLevelPass()
    {
        for (int a = 0; a < levels.Length; a++)
        {
            levels[a].SetActive(false);
        }

        // Challenging levels are offset by ten, so levelNo 1 selects index 10 and levelNo 10
        // selects index 19. Both this array and spawnPoints therefore need at least 20 entries.
        levels[MainMenu.levelNo + 9].SetActive(true);
    }

    public void SelectSpawnPoint()
    {
        myPlayer.transform.position = spawnPoints[MainMenu.levelNo + 9].transform.position;
        myPlayer.transform.rotation = spawnPoints[MainMenu.levelNo + 9].transform.rotation;
    }

    public void SelectSpawnPoint2()
    {
        myPlayer.transform.position = spawnPoints[MainMenu.levelNo - 1].transform.position;
        myPlayer.transform.rotation = spawnPoints[MainMenu.levelNo - 1].transform.rotation;
    }


    IEnumerator HideHand()
    {
        yield return new WaitForSeconds(3);
        hand.SetActive(false);
    }
}
