/*
 * Boards a passenger on touching a trigger tagged up. Move is enabled and PassengerScript
 * disabled, the Rigidbody and BoxCollider are destroyed, the climb clip then plays every frame,
 * and the object is deactivated after 1.5 seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

public class ClimbUP : MonoBehaviour {
    bool isUp;

    // Use this for initialization
    void Start()
    {
        isUp = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (isUp)
        {
            GetComponent<Animation>().Play("climb");
        }

    }


    void OnTriggerEnter(Collider col)
    {
        print("lul");
        if (col.gameObject.CompareTag("up"))
        {
            transform.GetComponent<PassengerScript>().enabled = false;
            transform.GetComponent<Move>().enabled = true;
            Destroy(transform.GetComponent<Rigidbody>());
            Destroy(transform.GetComponent<BoxCollider>());

            isUp = true;

            StartCoroutine(HidePlayer());

         



        }
    }

    IEnumerator HidePlayer()
    {
      
        yield return new WaitForSeconds(1.5f);
        gameObject.SetActive(false);
    }
}
