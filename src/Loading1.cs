using UnityEngine;
using UnityEngine.UI;

public class Loading1 : MonoBehaviour {

    public static  bool isAds;
    public Slider loadImg;

	// Use this for initialization
    void Start()
    {
        // Arriving from a paused scene would otherwise leave the bar frozen.
        Time.timeScale = 1;
        loadImg.maxValue = 100;
        loadImg.value = loadImg.minValue;
    }
	
	// Update is called once per frame
	void Update () {
        // Adds 0.7 per frame toward 100, so it fills in about 143 frames at timeScale 1.
        loadImg.value += 0.7f * Time.timeScale;

	}
}
