/*
 * Counts the bus through a level's checkpoints. Start picks the checkpoint array for
 * MainMenu.levelNo and darkens all but the first; each trigger tagged check hides the touched
 * object and lights the next in order. Once the remaining count reaches zero outside free mode,
 * Update starts the level-complete coroutine. The counters are static, so Start resets them on
 * each load.
 */
using UnityEngine;
using System.Collections;

public class PlayerScripts : MonoBehaviour {

    public AudioSource chkSound;
    public GameObject levelComplete;
    public GameObject[] checkPoints;
    public GameObject[] checkPoints1;
    public GameObject[] checkPoints2;
    public GameObject[] checkPoints3;
    public GameObject[] checkPoints4;
    public GameObject[] checkPoints5;
    public GameObject[] checkPoints6;
    public GameObject[] checkPoints7;
    public GameObject[] checkPoints8;
    /// <summary>
    /// Checkpoints still to touch; zero triggers completion.
    /// </summary>
    public static int lenght_checkPoints;
    /// <summary>
    /// nextCheckPoint is the index to light next; checkPointCount is the total and stays fixed
    /// after Start.
    /// </summary>
    public static int nextCheckPoint,checkPointCount;
    public static int dollars;


	
	void Start ()
    {
        selectChkPoints();
        dollars = 0;
        lenght_checkPoints = checkPoints.Length;
        nextCheckPoint = 1;
        checkPointCount = lenght_checkPoints;
        for (int i=1;i<checkPoints.Length;i++)
        {
            // Index 0 keeps its own colour; the rest start black until reached.
            checkPoints[i].GetComponent<Renderer>().material.color = Color.black;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // In free mode the count can reach zero without ending the level.
	    if( lenght_checkPoints == 0 && MainMenu.myMode != MainMenu.mode.free)
        {
            StartCoroutine(loadComplete());
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("check"))
        {
            col.gameObject.SetActive(false);
            chkSound.Play();
            lenght_checkPoints--;
            // With 3 checkpoints, the first hit lights index 1, the second lights index 2, and the
            // third only moves nextCheckPoint to 4 because nothing is left to light. Lighting
            // follows index order, not which checkpoint was touched.
            if (nextCheckPoint < checkPointCount)
            {
                checkPoints[nextCheckPoint].GetComponent<Renderer>().material.color = Color.white;
                nextCheckPoint++;
            }
            else
            {
                nextCheckPoint++;
            }
        }
    }

    IEnumerator loadComplete()
    {
        yield return new WaitForSeconds(1);
        Debug.Log("level is completed");
        // Pauses the game by stopping scaled time before showing the completion panel; the 1 s
        // wait before it counts in scaled time.
        Time.timeScale = 0;
        levelComplete.SetActive(true);
    }

    /// <summary>
    /// Levels 9 and 10 reuse the sets of levels 5 and 7; any other number keeps the array assigned
    /// in the scene.
    /// </summary>
    void selectChkPoints()
    {
        if (MainMenu.levelNo == 1)
        {
            checkPoints = checkPoints1;
        }
        else if (MainMenu.levelNo == 2)
        {
            checkPoints = checkPoints2;
        }
        else if (MainMenu.levelNo == 3)
        {
            checkPoints = checkPoints3;
        }
        else if (MainMenu.levelNo == 4)
        {
            checkPoints = checkPoints4;
        }
        else if (MainMenu.levelNo == 5)
        {
            checkPoints = checkPoints5;
        }
        else if (MainMenu.levelNo == 6)
        {
            checkPoints = checkPoints6;
        }
        else if (MainMenu.levelNo == 7)
        {
            checkPoints = checkPoints7;
        }
        else if (MainMenu.levelNo == 8)
        {
            checkPoints = checkPoints8;
        }
        else if (MainMenu.levelNo == 9)
        {
            checkPoints = checkPoints5;
        }
        else if (MainMenu.levelNo == 10)
        {
            checkPoints = checkPoints7;
        }
    }
}
