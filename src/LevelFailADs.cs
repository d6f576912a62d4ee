/*
 * Requests the level-fail ad each time this object becomes enabled.
 */
using UnityEngine;

public class LevelFailADs : MonoBehaviour {

    void OnEnable()
    {
        AdsScript.ShowAdOnLevelFail();
    }

    void OnDisable()
    {

    }
}
