/*
 * Types one entry of strings onto textArea a character at a time, then starts the level. Start
 * picks the entry by mode and launches DisplayTimer, which reveals a growing prefix every speed
 * seconds. When characterIndex passes myLength, Update turns off the typing sound. After two
 * seconds it hides the panel, activates mysound, calls StartLevels and enables the TimerTest
 * component. Setting the static isText restarts the typing from empty.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class WriteText : MonoBehaviour
{
	public LevelSeletion obj;
	public TimerTest myTimer;
	public GameObject TextPanel;	
	public GameObject mysound;	
	public GameObject typeWriterSoud;	
	/// <summary>
	/// Static, so the one-time level start is shared by all instances. Start sets it and Update
	/// clears it when loading begins.
	/// </summary>
	public static bool isLevel;
	
	public Text textArea; //Write down in Inspector UI textarea that you want to write on
	public string[] strings; //Here string is the string that you want to write on the UI textarea
	/// <summary>
	/// Static and only assigned in checkpoint or challenging mode; in free mode it keeps its last
	/// value, 0 initially.
	/// </summary>
	public static int stringIndex = 0;	
	int characterIndex = 0;
	public float speed = 0.1f; 
    public static bool isText = false;
	int myLength;
	
	void Start()
	{
		selectStringMethod();
		// Captured once; a later change to stringIndex does not update it.
		myLength =strings[stringIndex].Length;
		isText = false;
		textArea.text = null;
		StartCoroutine(DisplayTimer());
		typeWriterSoud.SetActive(true);
		isLevel = true;
	}
	
	IEnumerator DisplayTimer()
	
	{
		// With <=, the full string is shown. For "Hi", the text goes "", "H", "Hi", and
		// characterIndex ends at 3, which passes Update's > myLength check.
		while (characterIndex <= strings[stringIndex].Length)
		{
			yield return new WaitForSeconds(speed);
			textArea.text=strings[stringIndex].Substring(0,characterIndex);
			characterIndex++;
		}
	}
	void Update()
	{
		print("AAA:\t"+myLength+":"+characterIndex);
		if(characterIndex > myLength && isLevel)
		{
			isLevel = false;
			typeWriterSoud.SetActive(false);
			StartCoroutine(loadLevel_afterText());
		}
		// Restarting does not stop a DisplayTimer already running, and both would advance
		// characterIndex.
		if(isText)
		{
			isText = false;
			textArea.text = null;
			characterIndex = 0;
			StartCoroutine(DisplayTimer());
		}
	}
	IEnumerator loadLevel_afterText()
	{
		yield return new WaitForSeconds(2);
		mysound.SetActive(true);
		TextPanel.SetActive(false);
		obj.StartLevels();
		myTimer.enabled = true;
	}
	void selectStringMethod()
	{
		if(MainMenu.myMode == MainMenu.mode.checkpoint)
		{
			stringIndex =0;
		}
		else if(MainMenu.myMode == MainMenu.mode.challenging)
		{
			stringIndex =1;
		}
	
	}
}
