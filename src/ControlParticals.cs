/*
 * Shows the assigned particle object only while this body touches a collider tagged water. It
 * starts hidden, is switched on in each frame of contact, and is switched off when that contact
 * ends.
 */
using UnityEngine;

public class ControlParticals : MonoBehaviour {

    public GameObject myParticals;

	// Use this for initialization
	void Start () {
        myParticals.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionStay(Collision col)
    {
        if(col.gameObject.CompareTag("water"))
        {
            myParticals.SetActive(true);
        }
    }

    void OnCollisionExit(Collision other)
    {
        if (other.gameObject.CompareTag("water"))
        {
            myParticals.SetActive(false);
        }
    }
}
