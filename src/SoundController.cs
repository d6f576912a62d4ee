/*
 * Pauses all audio while this component is enabled and resumes it when disabled.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	void OnEnable()
	{
		AudioListener.pause = true;
	}
	void OnDisable()
	{
		AudioListener.pause = false;	
	}
}
