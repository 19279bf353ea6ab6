/*
 * One level of a click-to-find game. OnGUI draws this level's picture and a ninja button near the
 * right edge. Finding the ninja raises the static lThirtyFive flag and M1.medDone and rolls a
 * random level from 31 to 60. Each frame, Update lets a rolled level load only if that level's own
 * static flag is false, and otherwise re-rolls. Update also ends the level 15 seconds in when
 * M1.timeMode is set, and lets a quick double click freeze the game behind a pause menu.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L35 : MonoBehaviour
{
	public Texture levelThirtyFive;

	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// Stays 0, which loads nothing, until the ninja button assigns a value from 31 to 60, or from
	/// 2 to 86 in endless mode just before that scene loads.
	/// </summary>
	public int roulette;

	/// <summary>
	/// Being static, the flag keeps its value across scene loads. Every level's roulette chain
	/// reads it to skip level 35.
	/// </summary>
	[NonSerialized]
	public static bool lThirtyFive;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// Holds Time.time + 0.3 while a double click is pending. Update clears it to 0 once Time.time
	/// reaches it. Resume also zeroes it, which lets paused drop to false.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Typed as object, so it stays null outside gauntlet and endless mode. OnGUI must unbox it as
	/// (Rect) only behind those flags.
	/// </summary>
	public object randRect;

	public void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// Both ranges stop 49 short of the screen size. Since the integer maximum is
			// exclusive, the button stays fully visible.
			randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		// Death comes at 15 seconds and the menu loads one second later. The gap leaves the dead
		// overlay on screen for that second.
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			if (!(timer > Time.time - 1f))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// A click with no window open starts one. A click while the window is still open
		// (pauseTime >= Time.time) sets paused, or leaves it false if die is set.
		if (Input.GetKeyDown("mouse 0"))
		{
			if (!paused && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if (!paused && !(pauseTime < Time.time))
			{
				paused = !die;
			}
		}
		// currentTimeScale is reset to 1 every frame, so Resume always restores normal speed.
		currentTimeScale = 1f;
		if (paused)
		{
			Time.timeScale = 0f;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		// Each check needs an exact roulette match and a false flag. At most one level can match,
		// because roulette holds a single value.
		if (roulette == 31 && !L31.lThirtyOne)
		{
			Application.LoadLevel("Level 31");
		}
		if (roulette == 32 && !L32.lThirtyTwo)
		{
			Application.LoadLevel("Level 32");
		}
		if (roulette == 33 && !L33.lThirtyThree)
		{
			Application.LoadLevel("Level 33");
		}
		if (roulette == 34 && !L34.lThirtyFour)
		{
			Application.LoadLevel("Level 34");
		}
		if (roulette == 35 && !lThirtyFive)
		{
			Application.LoadLevel("Level 35");
		}
		if (roulette == 36 && !L36.lThirtySix)
		{
			Application.LoadLevel("Level 36");
		}
		if (roulette == 37 && !L37.lThirtySeven)
		{
			Application.LoadLevel("Level 37");
		}
		if (roulette == 38 && !L38.lThirtyEight)
		{
			Application.LoadLevel("Level 38");
		}
		if (roulette == 39 && !L39.lThirtyNine)
		{
			Application.LoadLevel("Level 39");
		}
		if (roulette == 40 && !L40.lForty)
		{
			Application.LoadLevel("Level 40");
		}
		if (roulette == 41 && !L41.lFortyOne)
		{
			Application.LoadLevel("Level 41");
		}
		if (roulette == 42 && !L42.lFortyTwo)
		{
			Application.LoadLevel("Level 42");
		}
		if (roulette == 43 && !L43.lFortyThree)
		{
			Application.LoadLevel("Level 43");
		}
		if (roulette == 44 && !L44.lFortyFour)
		{
			Application.LoadLevel("Level 44");
		}
		if (roulette == 45 && !L45.lFortyFive)
		{
			Application.LoadLevel("Level 45");
		}
		if (roulette == 46 && !L46.lFortySix)
		{
			Application.LoadLevel("Level 46");
		}
		if (roulette == 47 && !L47.lFortySeven)
		{
			Application.LoadLevel("Level 47");
		}
		if (roulette == 48 && !L48.lFortyEight)
		{
			Application.LoadLevel("Level 48");
		}
		if (roulette == 49 && !L49.lFortyNine)
		{
			Application.LoadLevel("Level 49");
		}
		if (roulette == 50 && !L50.lFifty)
		{
			Application.LoadLevel("Level 50");
		}
		if (roulette == 51 && !L51.lFiftyOne)
		{
			Application.LoadLevel("Level 51");
		}
		if (roulette == 52 && !L52.lFiftyTwo)
		{
			Application.LoadLevel("Level 52");
		}
		if (roulette == 53 && !L53.lFiftyThree)
		{
			Application.LoadLevel("Level 53");
		}
		if (roulette == 54 && !L54.lFiftyFour)
		{
			Application.LoadLevel("Level 54");
		}
		if (roulette == 55 && !L55.lFiftyFive)
		{
			Application.LoadLevel("Level 55");
		}
		if (roulette == 56 && !L56.lFiftySix)
		{
			Application.LoadLevel("Level 56");
		}
		if (roulette == 57 && !L57.lFiftySeven)
		{
			Application.LoadLevel("Level 57");
		}
		if (roulette == 58 && !L58.lFiftyEight)
		{
			Application.LoadLevel("Level 58");
		}
		if (roulette == 59 && !L59.lFiftyNine)
		{
			Application.LoadLevel("Level 59");
		}
		if (roulette == 60 && !L60.lSixty)
		{
			Application.LoadLevel("Level 60");
		}
		// The roll happens after the checks, so its result is tested next frame. Levels whose
		// flags are set keep getting rolled past.
		if (lThirtyFive)
		{
			roulette = Random.Range(31, 61);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelThirtyFive);
		// Endless mode: each find adds to M1.score and jumps to a random build index from 2 to 86.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode skips the roulette and always loads Level 36 next.
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 36");
		}
		// At x = Screen.width - 36, only 36 of the button's 48 pixels are on screen. Example at
		// 1920×1080: x = 1884, y ≈ 635.3.
		if (!die && GUI.Button(new Rect(Screen.width - 36, Screen.height / 1.7f, 48f, 48f), ninja))
		{
			paused = false;
			lThirtyFive = true;
			roulette = Random.Range(31, 61);
			print(roulette);
			M1.medDone++;
			// The level-complete threshold is 30 when M1.timeMode is set and 14 otherwise.
			// PlayerPrefs "Level Complete" becomes 4 or 3 only if it is lower.
			if (M1.timeMode && M1.medDone >= 30)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4)
				{
					PlayerPrefs.SetInt("Level Complete", 4);
				}
				Application.LoadLevel("Menu 1");
			}
			else if (!M1.timeMode && M1.medDone >= 14)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 3)
				{
					PlayerPrefs.SetInt("Level Complete", 3);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		// The pause menu is drawn above the level. Resume puts timeScale back at once instead of
		// waiting for Update.
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0f;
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
		// Covers the whole screen during the final second before the menu loads.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
