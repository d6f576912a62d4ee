/*
 * Requests the level-complete-or-pause ad each time this object becomes enabled.
 */
using UnityEngine;

public class LevelCompleteAds : MonoBehaviour {

    void OnEnable()
    {
        AdsScript.ShowAdOnLevelCompleteOrPause();
    }

    void OnDisable()
    {

    }
}
