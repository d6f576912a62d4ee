/*
 * Two-stop routine for one level: a trigger tagged stop parks the bus at the first spawn point and
 * lets two passengers walk over and climb in, and stoplast parks it at the second and brings two
 * more out through ClimbDown. Each trigger zeroes the speed slider and horizontal velocity and
 * sets isPos; Update eases the bus toward tempGameobject while isPos holds, and the coroutine
 * flips the cameras and door animation over a 5, 10 and 4 second timeline, clearing isPos partway.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class PlayerScript3 : MonoBehaviour {

	public Animator FinalAnim;
    public Slider mySpeed;
    public GameObject mainCam, tempCam;
    public GameObject[] spawnsPoint, Passengers;
    GameObject tempGameobject;
    bool isPos;

    /// <summary>
    /// Start runs only on an enabled component, so the sibling level scripts are destroyed before
    /// any trigger can reach them.
    /// </summary>
    void Start()
    {
        Destroy(transform.GetComponent<PlayerScript2>());
        Destroy(transform.GetComponent<PlayerScript4>());
        Destroy(transform.GetComponent<PlayerScript5>());
        Destroy(transform.GetComponent<PlayerScript6>());
        Destroy(transform.GetComponent<PlayerScript7>());
        Destroy(transform.GetComponent<PlayerScript8>());
        isPos = false;
    }


    void Update()
    {
        if (isPos)
        {
            // Each frame closes 3% of the remaining gap, e.g. 4 units becomes 3.88; rotation is
            // copied outright.
            transform.position = Vector3.Lerp(transform.position, tempGameobject.transform.position, 0.03f);
            transform.rotation = tempGameobject.transform.rotation;
        }

    }


    void OnTriggerEnter(Collider col)
    {

        if (col.CompareTag("stop"))
        {
            tempGameobject = spawnsPoint[0];
            mySpeed.value = 0;
            // Keeps only the vertical part of the velocity, so gravity still acts while the bus
            // stops on the ground plane.
            Vector3 temp = GetComponent<Rigidbody>().velocity;
            temp.z = 0;
            temp.x = 0;
            GetComponent<Rigidbody>().velocity = temp;
            isPos = true;
            StartCoroutine(setPos());
        }
        else if (col.CompareTag("stoplast"))
        {
            tempGameobject = spawnsPoint[1];
            mySpeed.value = 0;
            Vector3 temp = GetComponent<Rigidbody>().velocity;
            temp.z = 0;
            temp.x = 0;
            GetComponent<Rigidbody>().velocity = temp;
            isPos = true;
            StartCoroutine(setPos2());
        }
    }
    IEnumerator setPos()
    {
        // Flag read by GamePlay; the 5 s wait lets the bus settle before the second camera shows
        // the door opening.
        GamePlay.stop = true;
        yield return new WaitForSeconds(5);
        mainCam.SetActive(false);
        tempCam.SetActive(true);
        FinalAnim.SetBool("door", true);
        Passengers[0].GetComponent<PassengerScript>().enabled = true;
        Passengers[0].GetComponent<ClimbUP>().enabled = true;

        Passengers[1].GetComponent<PassengerScript>().enabled = true;
        Passengers[1].GetComponent<ClimbUP>().enabled = true;
        
        yield return new WaitForSeconds(10);
        // After 15 s the bus is released from the spawn point; the door stays open 4 s more.
        isPos = false;
        yield return new WaitForSeconds(4);
        mainCam.SetActive(true);
        tempCam.SetActive(false);
        FinalAnim.SetBool("door", false);
    }
    IEnumerator setPos2()
    {
        GamePlay.stoplast = true;
        yield return new WaitForSeconds(5);
        mainCam.SetActive(false);
        tempCam.SetActive(true);
        FinalAnim.SetBool("door", true);
       

        // Passengers 2 and 3 are activated here and climb down through ClimbDown.
        Passengers[2].SetActive(true);
        Passengers[2].GetComponent<ClimbDown>().enabled = true;


        Passengers[3].SetActive(true);
        Passengers[3].GetComponent<ClimbDown>().enabled = true;

        yield return new WaitForSeconds(10);
        isPos = false;
        yield return new WaitForSeconds(4);
        mainCam.SetActive(true);
        tempCam.SetActive(false);
        FinalAnim.SetBool("door", false);
    }
}
