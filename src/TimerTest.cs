/*
 * Counts down a level's time limit. Start has LevelsTimer write the limit into levelTime, then
 * parses that text back into the float timer. Update subtracts frame time and redisplays it, and
 * when the shown text reads "00" it freezes time scale and shows the fail panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerTest : MonoBehaviour
{
	public GameObject timeImg;	
	public Text levelTime;
	public GameObject LevelFailPanel;
	float timer;
	/// <summary>
	/// Makes the failure branch run only once.
	/// </summary>
	bool isTimer;
	
	void Start()
	{
		LevelsTimer();
		// The time image is shown in every mode except free, though the countdown in Update runs
		// in all modes.
		if(MainMenu.myMode != MainMenu.mode.free)
		{
			timeImg.SetActive(true);
		}
		// int.Parse throws on non-numeric text. LevelsTimer leaves the text untouched in other
		// modes or for levels outside 1–10, so the scene's initial text must then be an integer.
		timer = int.Parse(levelTime.text);
		isTimer = true;
	}
	
	void Update()
	{
		timer = timer - Time.deltaTime;
		// The "00" format rounds, so 0.49 already shows "00" and triggers failure before the timer
		// reaches zero.
		levelTime.text = timer.ToString("00");
		if(levelTime.text == "00" && isTimer)
		{
			isTimer = false;
			// With timeScale 0, Time.deltaTime becomes 0, so timer stops decreasing and the
			// display stays at "00".
			Time.timeScale = 0;
			LevelFailPanel.SetActive(true);
		}
	}
	/// <summary>
	/// Maps checkpoint or challenging mode and level 1–10 to a limit in seconds, written as text.
	/// Any other combination changes nothing.
	/// </summary>
	public void LevelsTimer()
	{
		if(MainMenu.myMode == MainMenu.mode.checkpoint)
		{
			if(MainMenu.levelNo == 1)
			{
				levelTime.text = "80";
			}
			else if(MainMenu.levelNo == 2)
			{
				levelTime.text = "85";
			}
			else if(MainMenu.levelNo == 3)
			{
				levelTime.text = "95";
			}
			else if(MainMenu.levelNo == 4)
			{
				levelTime.text = "79";
			}
			else if(MainMenu.levelNo == 5)
			{
				levelTime.text = "75";
			}
			else if(MainMenu.levelNo == 6)
			{
				levelTime.text = "96";
			}
			else if(MainMenu.levelNo == 7)
			{
				levelTime.text = "107";
			}
			else if(MainMenu.levelNo == 8)
			{
				levelTime.text = "98";
			}
			else if(MainMenu.levelNo == 9)
			{
				levelTime.text = "73";
			}
			else if(MainMenu.levelNo == 10)
			{
				levelTime.text = "107";
			}
		}
		else if(MainMenu.myMode == MainMenu.mode.challenging)
		{
			if(MainMenu.levelNo == 1)
			{
				levelTime.text = "120";
			}
			else if(MainMenu.levelNo == 2)
			{
				levelTime.text = "130";
			}
			else if(MainMenu.levelNo == 3)
			{
				levelTime.text = "130";
			}
			else if(MainMenu.levelNo == 4)
			{
				levelTime.text = "138";
			}
			else if(MainMenu.levelNo == 5)
			{
				levelTime.text = "183";
			}
			else if(MainMenu.levelNo == 6)
			{
				levelTime.text = "183";
			}
			else if(MainMenu.levelNo == 7)
			{
				levelTime.text = "235";
			}
			else if(MainMenu.levelNo == 8)
			{
				levelTime.text = "183";
			}
			else if(MainMenu.levelNo == 9)
			{
				levelTime.text = "183";
			}
			else if(MainMenu.levelNo == 10)
			{
				levelTime.text = "235";
			}
		}
	}
}
