using UnityEngine;
using UnityEngine.UI;

public class Loading2 : MonoBehaviour {

    public Slider loadImg;

	// Use this for initialization
    void Start()
    {
        loadImg.maxValue = 100;
        loadImg.value = loadImg.minValue;
    }
	
	// Update is called once per frame
	void Update () {
        // Unlike Loading1, timeScale is not reset here, so a leftover 0 keeps the bar still.
        loadImg.value += 0.7f * Time.timeScale;

	}

}
