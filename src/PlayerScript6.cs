/*
 * Runs a three-stop passenger sequence for a player object. Start destroys the PlayerScript2–5, 7
 * and 8 components on the same object. Entering a stop, stop2 or stoplast trigger deactivates that
 * trigger, zeroes the speed slider and horizontal velocity, picks the matching spawnsPoint entry
 * and sets isPos, so Update eases the object toward it. A coroutine then sets the matching static
 * GamePlay flag, switches to tempCam, opens the door and enables passenger objects. Later it
 * clears isPos and restores the main camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript6 : MonoBehaviour
{
	public Animator FinalAnim;
	public Slider mySpeed;
	public GameObject mainCam,tempCam;
	public GameObject[] spawnsPoint,Passengers;
	GameObject tempGameobject;
	/// <summary>
	/// Gates the easing in Update; every trigger branch sets it, and the coroutine clears it after
	/// its ten-second wait.
	/// </summary>
	bool isPos;

    void Start()
    {

		Destroy(transform.GetComponent<PlayerScript2>());
		Destroy(transform.GetComponent<PlayerScript3>());
		Destroy(transform.GetComponent<PlayerScript4>());
		Destroy(transform.GetComponent<PlayerScript5>());
		Destroy(transform.GetComponent<PlayerScript7>());
		Destroy(transform.GetComponent<PlayerScript8>());
		isPos = false;
    }
    void Update()
    {
		if(isPos)
		{
			// A factor of 0.03 per frame covers 3% of the remaining gap, so 10 units shrinks to
			// 9.7 and then 9.409, and the pace depends on frame rate. Rotation snaps instead of
			// easing.
			transform.position = Vector3.Lerp(transform.position,tempGameobject.transform.position,0.03f);
			transform.rotation = tempGameobject.transform.rotation;
		}
    }
	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("stop"))
		{
			// Deactivating the trigger object keeps this stop from firing again.
			col.gameObject.SetActive(false);
			tempGameobject = spawnsPoint[0];
			mySpeed.value = 0;
			// Only x and z are zeroed; the y component is left to physics.
			Vector3 temp = GetComponent<Rigidbody>().velocity;
			temp.z = 0;
			temp.x = 0;
			GetComponent<Rigidbody>().velocity = temp;
			isPos = true;
			StartCoroutine(setPos());
		}	
		// These are separate ifs, but a GameObject has one tag, so one collision runs at most one
		// branch.
		if(col.CompareTag("stop2"))
		{
			col.gameObject.SetActive(false);
			tempGameobject = spawnsPoint[1];
			mySpeed.value = 0;
			Vector3 temp = GetComponent<Rigidbody>().velocity;
			temp.z = 0;
			temp.x = 0;
			GetComponent<Rigidbody>().velocity = temp;
			isPos = true;
			StartCoroutine(setPos2());
		}
		if(col.CompareTag("stoplast"))
		{
			col.gameObject.SetActive(false);
			tempGameobject = spawnsPoint[2];
			mySpeed.value = 0;
			Vector3 temp = GetComponent<Rigidbody>().velocity;
			temp.z = 0;
			temp.x = 0;
			GetComponent<Rigidbody>().velocity = temp;
			isPos = true;
			StartCoroutine(setPosLast());
		}	
	}
	IEnumerator setPos()
	{
		GamePlay.stop = true;
		// Easing continues for the whole 11 seconds (1 + 10) before isPos is cleared; the camera
		// returns one second after that.
		yield return new WaitForSeconds(1);
		mainCam.SetActive(false);
		tempCam.SetActive(true);
		FinalAnim.SetBool("door",true);
		// This stop enables Passengers 0 and 1, stop2 uses 2 and 3, and stoplast uses 5, so the
		// array needs at least six entries.
		Passengers[0].GetComponent<PassengerScript>().enabled = true;
		Passengers[0].GetComponent<ClimbUP>().enabled = true;
		Passengers[1].GetComponent<PassengerScript>().enabled = true;
		Passengers[1].GetComponent<ClimbUP>().enabled = true;
		yield return new WaitForSeconds(10);
		isPos = false;
		yield return new WaitForSeconds(1);
		mainCam.SetActive(true);
		tempCam.SetActive(false);
		FinalAnim.SetBool("door",false);
	}
		IEnumerator setPos2()
	{
		GamePlay.stop2 = true;
		// Stop2 and stoplast wait 5 seconds before switching cameras. They ease for 15 seconds and
		// end 17 seconds after the trigger.
		yield return new WaitForSeconds(5);
		mainCam.SetActive(false);
		tempCam.SetActive(true);
		FinalAnim.SetBool("door",true);
		Passengers[2].GetComponent<PassengerScript>().enabled = true;
		Passengers[2].GetComponent<ClimbUP>().enabled = true;
		Passengers[3].SetActive(true);
		yield return new WaitForSeconds(10);
		isPos = false;
		yield return new WaitForSeconds(2);
		mainCam.SetActive(true);
		tempCam.SetActive(false);
		FinalAnim.SetBool("door",false);
	}	
		IEnumerator setPosLast()
	{
		GamePlay.stoplast = true;
		yield return new WaitForSeconds(5);
		mainCam.SetActive(false);
		tempCam.SetActive(true);
		FinalAnim.SetBool("door",true);
		Passengers[5].SetActive(true);
		yield return new WaitForSeconds(10);
		isPos = false;
		yield return new WaitForSeconds(2);
		mainCam.SetActive(true);
		tempCam.SetActive(false);
		FinalAnim.SetBool("door",false);
	}
}
