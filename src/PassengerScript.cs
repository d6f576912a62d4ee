/*
 * Walks a passenger to whichever bus door is nearer, then parents it to the bus so it rides along;
 * while walking it cancels the bus's horizontal velocity so the door does not move away.
 */
using UnityEngine;

public class PassengerScript : MonoBehaviour
{
	public GameObject bus;
	/// <summary>
	/// Needs at least two slots: indexes 0 and 1 are read in Start even when empty, and empty ones
	/// are filled by looking up objects named Door1 and Door2.
	/// </summary>
	public Transform[] busDoor;
	/// <summary>
	/// Index into busDoor chosen in Start; equal distances pick 1 because the comparison is strict.
	/// </summary>
	public  int moveToward;
	public float speedMoving;
	public bool inBus;
	public bool destReached;
	float time;
	public float disappearAfter;
	public float stopDistance;
	public enum gender
	{Male,Female}
	public gender Gender;

	void Start ()
	{
		if (bus == null) {
			bus = GameObject.FindGameObjectWithTag ("Player");
		}
		if (busDoor [0] == null) {
			busDoor [0] = GameObject.Find ("Door1").transform;
		}
		if (busDoor [1] == null) {
			busDoor [1] = GameObject.Find ("Door2").transform;
		}

		if (Vector3.Distance (transform.position, busDoor [0].position) < Vector3.Distance (transform.position, busDoor [1].position)) {
			moveToward = 0;
		} else {
			moveToward = 1;
		}
		
		
	}
	void Update ()
	{
		// 2 units is the arrival radius: further out and not yet aboard, the passenger moves
		// speedMoving units per second toward the door and faces it.
		if (Vector3.Distance (transform.position, busDoor [moveToward].position) > 2 && !inBus) 
		{
			transform.position = Vector3.MoveTowards (transform.position, busDoor [moveToward].position, Time.deltaTime * speedMoving);
			if (Gender == gender.Female) 
			{
				GetComponent <Animation> ().Play ("walk");
			}
			else 
			{
				GetComponent <Animation> ().Play ("walk");
			}

			transform.LookAt (busDoor [moveToward]);

			// Keeps only the bus's vertical velocity, holding it still on the ground plane while
			// someone is boarding.
			Vector3 temp =  bus.GetComponent <Rigidbody> ().velocity;
			temp.z = 0;
			temp.x = 0;
			bus.GetComponent <Rigidbody> ().velocity = temp;
		} 
		else if (Vector3.Distance (transform.position, busDoor [moveToward].position) <= 2 && !inBus) 
		{
			// Parenting to the bus makes the passenger follow it from here on; inBus stays true,
			// so later frames take the branch below.
			inBus = true;
			transform.parent = bus.transform;
		}
		else if (inBus) 
		{
			if (Gender == gender.Female) 
			{
				GetComponent <Animation> ().Play ("walk");
			}
			else 
			{
				GetComponent <Animation> ().Play ("walk");
			}
		
		} 
		else if (disappearAfter > time) 
		{
			time = time + Time.deltaTime;
			if (Gender == gender.Female) 
			{
				GetComponent <Animation> ().Play ("idle");
			}
			else 
			{
				GetComponent <Animation> ().Play ("maleIdle");
			}
			destReached = true;
		} 
		else 
		{
			gameObject.SetActive (false);
		}
	}
}
