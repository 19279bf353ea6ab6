/*
 * Shows one level scene as a full-screen texture with a 48-pixel button. Pressing the button sets
 * the static lSeven flag and counts the level in M1.easyDone. Once enough levels are counted, the
 * button stores progress and returns to "Menu 1". Update runs a double-click pause, an optional
 * fifteen-second limit, and a random jump to the next scene numbered 1 to 30 whose flag is still
 * false. OnGUI draws the level, the buttons, the pause menu and the time-out overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class L7 : MonoBehaviour
{
	public Texture levelSeven;

	public Texture ninja;

	public GUISkin mySkin;

	public GUISkin swordSkin;

	public int roulette;

	/// <summary>
	/// Static, so it survives scene loads; the level check for 7 below and the final re-roll in
	/// Update both read it.
	/// </summary>
	[NonSerialized]
	public static bool lSeven;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// End time of a 0.3-second double-click window, or 0 when none is open.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	/// <summary>
	/// Boxed Rect; it is set only in gauntlet or endless mode, the same modes whose buttons unbox
	/// it.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// Fifteen seconds of scaled time, which stops while Time.timeScale is 0 during the pause.
		timer = Time.time + 15f;
		die = false;
		// The integer Range max is excluded, so the 48-pixel square stays inside the screen;
		// height 600 gives y in 0..550.
		if (M1.gauntlet || M1.endless)
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
	}

	public virtual void Update()
	{
		// When the limit passes, die is set and the level button disappears.
		if (M1.timeMode && timer <= Time.time)
		{
			die = true;
			// The menu loads a second after the limit; timer 15 means die at 15 and the menu at
			// 16.
			if (timer <= Time.time - 1f)
				Application.LoadLevel("Menu 1");
		}
		// Resetting an expired window to 0 also clears paused on the next check; while paused,
		// frozen time keeps the window open, so only Resume ends the pause.
		if (pauseTime <= Time.time)
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// A first click opens the window; a second click before pauseTime passes pauses the game.
		// Clicks at 4.0 and 4.25 pause, while 4.0 and 4.4 just open a new window. Once die is set,
		// paused stays false.
		if (Input.GetKeyDown("mouse 0") && !paused && pauseTime == 0f)
		{
			pauseTime = Time.time + 0.3f;
		}
		else if (Input.GetKeyDown("mouse 0") && !paused && pauseTime >= Time.time)
		{
			paused = !die;
		}
		currentTimeScale = 1f;
		if (paused)
		{
			Time.timeScale = 0f;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		int index = 0;
		Touch[] touches = Input.touches;
		while (index < touches.Length)
		{
			Touch touch = touches[index];
			if (guiTexture.HitTest(touch.position))
			{
			}
			index++;
		}
		// Each check loads the numbered scene only when roulette equals its number and that
		// level's static flag is false; Start leaves roulette at 0, which matches none.
		if (roulette == 1 && !L1.lOne)
		{
			Application.LoadLevel("Level 1");
		}
		if (roulette == 2 && !L2.lTwo)
		{
			Application.LoadLevel("Level 2");
		}
		if (roulette == 3 && !L3.lThree)
		{
			Application.LoadLevel("Level 3");
		}
		if (roulette == 4 && !L4.lFour)
		{
			Application.LoadLevel("Level 4");
		}
		if (roulette == 5 && !L5.lFive)
		{
			Application.LoadLevel("Level 5");
		}
		if (roulette == 6 && !L6.lSix)
		{
			Application.LoadLevel("Level 6");
		}
		if (roulette == 7 && !lSeven)
		{
			Application.LoadLevel("Level 7");
		}
		if (roulette == 8 && !L8.lEight)
		{
			Application.LoadLevel("Level 8");
		}
		if (roulette == 9 && !L9.lNine)
		{
			Application.LoadLevel("Level 9");
		}
		if (roulette == 10 && !L10.lTen)
		{
			Application.LoadLevel("Level 10");
		}
		if (roulette == 11 && !L11.lEleven)
		{
			Application.LoadLevel("Level 11");
		}
		if (roulette == 12 && !L12.lTwelve)
		{
			Application.LoadLevel("Level 12");
		}
		if (roulette == 13 && !L13.lThirteen)
		{
			Application.LoadLevel("Level 13");
		}
		if (roulette == 14 && !L14.lFourteen)
		{
			Application.LoadLevel("Level 14");
		}
		if (roulette == 15 && !L15.lFifteen)
		{
			Application.LoadLevel("Level 15");
		}
		if (roulette == 16 && !L16.lSixteen)
		{
			Application.LoadLevel("Level 16");
		}
		if (roulette == 17 && !L17.lSeventeen)
		{
			Application.LoadLevel("Level 17");
		}
		if (roulette == 18 && !L18.lEighteen)
		{
			Application.LoadLevel("Level 18");
		}
		if (roulette == 19 && !L19.lNineteen)
		{
			Application.LoadLevel("Level 19");
		}
		if (roulette == 20 && !L20.lTwenty)
		{
			Application.LoadLevel("Level 20");
		}
		if (roulette == 21 && !L21.lTwentyOne)
		{
			Application.LoadLevel("Level 21");
		}
		if (roulette == 22 && !L22.lTwentyTwo)
		{
			Application.LoadLevel("Level 22");
		}
		if (roulette == 23 && !L23.lTwentyThree)
		{
			Application.LoadLevel("Level 23");
		}
		if (roulette == 24 && !L24.lTwentyFour)
		{
			Application.LoadLevel("Level 24");
		}
		if (roulette == 25 && !L25.lTwentyFive)
		{
			Application.LoadLevel("Level 25");
		}
		if (roulette == 26 && !L26.lTwentySix)
		{
			Application.LoadLevel("Level 26");
		}
		if (roulette == 27 && !L27.lTwentySeven)
		{
			Application.LoadLevel("Level 27");
		}
		if (roulette == 28 && !L28.lTwentyEight)
		{
			Application.LoadLevel("Level 28");
		}
		if (roulette == 29 && !L29.lTwentyNine)
		{
			Application.LoadLevel("Level 29");
		}
		if (roulette == 30 && !L30.lThirty)
		{
			Application.LoadLevel("Level 30");
		}
		// Once lSeven is set, a value in 1..30 is drawn every frame until one names a scene whose
		// flag is still false; the checks above load it on the next frame. The value 7 never loads
		// here.
		if (lSeven)
			roulette = UnityEngine.Random.Range(1, 31);
	}

	public virtual void OnGUI()
	{
		// The background is drawn first so the buttons and overlays paint over it.
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeven);
		// Endless loads by build index drawn from 2..86 and adds one to M1.score.
		if (M1.endless && !die && GUI.Button((Rect) randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet always loads the fixed next scene.
		if (M1.gauntlet && !die && GUI.Button((Rect) randRect, ninja))
		{
			Application.LoadLevel("Level 8");
		}
		// On a 1280x720 screen the button sits near x 1055 and y 24; height/20 is integer
		// division.
		if (!die && GUI.Button(new Rect(Screen.width / 1.2f - 12f, Screen.height / 20 - 12, 48f, 48f), ninja))
		{
			lSeven = true;
			roulette = UnityEngine.Random.Range(1, 31);
			print(roulette);
			// With timeMode, 30 levels finish the run and stored progress becomes at least 2;
			// without it, 14 levels and at least 1. A higher stored "Level Complete" is never
			// lowered.
			M1.easyDone++;
			if (M1.timeMode && M1.easyDone >= 30)
			{
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 2)
				{
					PlayerPrefs.SetInt("Level Complete", 2);
				}
				Application.LoadLevel("Menu 1");
			}
			else if (!M1.timeMode && M1.easyDone >= 14)
			{
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 1)
				{
					PlayerPrefs.SetInt("Level Complete", 1);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		// Backdrop and menu buttons use swordSkin; the else branch restores mySkin on frames
		// without the menu.
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				// Clearing pauseTime lets the next click start a new window instead of pausing
				// again against the old end time.
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0f;
				new WaitForSeconds(0.5f);
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512f, 48f), "Main Menu"))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		else if (!paused)
		{
			GUI.skin = mySkin;
		}
		// Drawn last so the time-out texture covers everything else drawn this frame.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
