/*
 * Runs a three-stop passenger sequence for a player object. Start destroys the PlayerScript2–6 and
 * 8 components on the same object. Each stop, stop2 or stoplast trigger deactivates itself, zeroes
 * the speed slider and the x and z velocity, selects spawnsPoint 0, 1 or 2 and sets isPos, so
 * Update eases toward that point. The matching coroutine flags GamePlay, switches to tempCam,
 * opens the door and enables passengers. It then clears isPos and, a few seconds later, returns
 * the main camera and closes the door.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript7 : MonoBehaviour
{
	public Animator FinalAnim;
	public Slider mySpeed;
	public GameObject mainCam,tempCam;
	public GameObject[] spawnsPoint,Passengers;
	GameObject tempGameobject;
	/// <summary>
	/// True only while a stop sequence is easing the object; set by every trigger branch and
	/// cleared inside each coroutine.
	/// </summary>
	bool isPos;

    void Start()
    {

		Destroy(transform.GetComponent<PlayerScript2>());
		Destroy(transform.GetComponent<PlayerScript3>());
		Destroy(transform.GetComponent<PlayerScript4>());
		Destroy(transform.GetComponent<PlayerScript5>());
		Destroy(transform.GetComponent<PlayerScript6>());
		Destroy(transform.GetComponent<PlayerScript8>());
		isPos = false;
    }
    void Update()
    {
		if(isPos)
		{
			// Each frame moves 3% of the remaining distance, for example 4 units becomes 3.88.
			// Rotation is copied outright.
			transform.position = Vector3.Lerp(transform.position,tempGameobject.transform.position,0.03f);
			transform.rotation = tempGameobject.transform.rotation;
		}
    }
	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("stop"))
		{
			// Hiding the trigger prevents the same stop from restarting its coroutine.
			col.gameObject.SetActive(false);
			tempGameobject = spawnsPoint[0];
			mySpeed.value = 0;
			// Vertical velocity is kept; only horizontal motion is stopped.
			Vector3 temp = GetComponent<Rigidbody>().velocity;
			temp.z = 0;
			temp.x = 0;
			GetComponent<Rigidbody>().velocity = temp;
			isPos = true;
			StartCoroutine(setPos());
		}	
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
		yield return new WaitForSeconds(1);
		mainCam.SetActive(false);
		tempCam.SetActive(true);
		FinalAnim.SetBool("door",true);
		// This layout differs from PlayerScript6. The first stop enables Passengers 0 only, stop2
		// enables 1 and activates 2, and stoplast activates 3, so four entries suffice.
		Passengers[0].GetComponent<PassengerScript>().enabled = true;
		Passengers[0].GetComponent<ClimbUP>().enabled = true;
		yield return new WaitForSeconds(10);
		isPos = false;
		// Timeline: camera switch at 1 s, isPos cleared at 11 s, main camera back at 14 s.
		yield return new WaitForSeconds(3);
		mainCam.SetActive(true);
		tempCam.SetActive(false);
		FinalAnim.SetBool("door",false);
	}
		IEnumerator setPos2()
	{
		GamePlay.stop2 = true;
		yield return new WaitForSeconds(5);
		mainCam.SetActive(false);
		tempCam.SetActive(true);
		FinalAnim.SetBool("door",true);
		Passengers[1].GetComponent<PassengerScript>().enabled = true;
		Passengers[1].GetComponent<ClimbUP>().enabled = true;
		Passengers[2].SetActive(true);
		yield return new WaitForSeconds(10);
		isPos = false;
		// Timeline: camera switch at 5 s, easing until 15 s, main camera back at 19 s.
		yield return new WaitForSeconds(4);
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
		Passengers[3].SetActive(true);
		yield return new WaitForSeconds(10);
		isPos = false;
		yield return new WaitForSeconds(2);
		mainCam.SetActive(true);
		tempCam.SetActive(false);
		FinalAnim.SetBool("door",false);
	}
}
