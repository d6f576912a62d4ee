/*
 * Spins the object one degree per frame about its local Y axis, so the spin speed depends on frame
 * rate.
 */
using UnityEngine;

public class rotateCars : MonoBehaviour
{
	void Start()
	{
		
	}

	void Update()
	{
		transform.Rotate(0,1,0);
	}
}
