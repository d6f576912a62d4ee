using UnityEngine;

public class Fans : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 30 degrees per frame, so at 60 fps that is 1800 degrees per second.
        transform.Rotate(0, 30, 0);
	}
}
