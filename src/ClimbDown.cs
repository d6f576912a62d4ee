/*
 * Plays a climb-down clip every frame until the object touches a trigger tagged down, then
 * switches it to a walk clip. At that point PassengerScript takes over from Move, the Rigidbody
 * and BoxCollider are destroyed so no further physics contacts occur, and the object is
 * deactivated nine seconds later.
 */
using UnityEngine;
using System.Collections;

public class ClimbDown : MonoBehaviour {
    bool isUp;

	// Use this for initialization
	void Start () {
        isUp = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (isUp)
        {
            GetComponent<Animation>().Play("walk");
        }

        else if (!isUp)
        {
            GetComponent<Animation>().Play("climbdown");
        }
        
	}


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("down"))
        {

            print("lul");
            transform.GetComponent<PassengerScript>().enabled = true;
            transform.GetComponent<Move>().enabled = false;
            Destroy(transform.GetComponent<Rigidbody>());
            Destroy(transform.GetComponent<BoxCollider>());

            isUp = true;

            StartCoroutine(HidePlayer());



        }
    }

    IEnumerator HidePlayer()
    {

        yield return new WaitForSeconds(9f);
        gameObject.SetActive(false);
    }
}
