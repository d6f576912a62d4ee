using UnityEngine;

public class Checkpoint : MonoBehaviour {


   

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Spins one degree about local Z per frame, so the spin speed depends on frame rate.
        transform.Rotate(0, 0, 1);   
	}
}
