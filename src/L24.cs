/*
 * Runs the hidden-ninja scene for this level. Clicking the ninja sets the static flag lTwentyFour,
 * rolls roulette from 1 to 30 and counts a clear; Update then loads a level whose flag is still
 * unset. Update owns the 15-second timed-mode countdown and the double-click pause. OnGUI draws
 * the scene, the pause menu and the death overlay from the paused and die fields that Update
 * maintains.
 */
using System;
using UnityEngine;

[Serializable]
public class L24 : MonoBehaviour
{
	public Texture levelTwentyFour;

	public Texture ninja;

	public GUISkin mySkin;

	public GUISkin swordSkin;

	/// <summary>
	/// After Start this stays 0 and matches none of Update's branches until a ninja click rolls a
	/// value.
	/// </summary>
	public int roulette;

	[NonSerialized]
	public static bool lTwentyFour;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// Holds 0 when idle, or Time.time + 0.3 after a first click; a second click before that moment
	/// pauses.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	/// <summary>
	/// Set only when M1.gauntlet or M1.endless holds; OnGUI reaches the Rect cast only behind those
	/// same flags.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		timer = Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// The upper bounds are exclusive, so on an 800x600 screen x falls in 0 to 750 and y in
			// 0 to 550.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
		}
	}

	public virtual void Update()
	{
		if (M1.timeMode)
		{
			// At timer (Start + 15 s) die becomes true; one second later the scene returns to the
			// menu.
			if (!(timer > Time.time))
			{
				die = true;
				if (!(timer > Time.time - 1f))
				{
					Application.LoadLevel("Menu 1");
				}
			}
		}
		// Once its window has passed, pauseTime returns to 0, and the following check clears
		// paused.
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		if (Input.GetKeyDown("mouse 0"))
		{
			if (!paused && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if (!paused && !(pauseTime < Time.time))
			{
				// Pausing freezes Time.time, which keeps pauseTime in the future, so the pause
				// holds until Resume clears it.
				paused = !die;
			}
		}
		// Reset each frame, so every unpaused frame restores a time scale of 1.
		currentTimeScale = 1;
		if (paused)
		{
			Time.timeScale = 0;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			Touch touch = touches[i];
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// Each branch loads the numbered level only while its static flag is unset.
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
		if (roulette == 7 && !L7.lSeven)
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
		if (roulette == 24 && !lTwentyFour)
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
		// Once this level is cleared, a roll that hit a cleared level is redrawn the next frame
		// until an uncleared one comes up.
		if (lTwentyFour)
		{
			roulette = UnityEngine.Random.Range(1, 31);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelTwentyFour);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			// Random.Range(2, 87) yields a build index from 2 to 86; score rises by one per hit.
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 25");
		}
		// On an 800x600 screen this is about (764.7, 363), so the 48-pixel box runs past the right
		// edge.
		if (!die && GUI.Button(new Rect(Screen.width / 1.03f - 12, Screen.height / 1.6f - 12, 48, 48), ninja))
		{
			lTwentyFour = true;
			roulette = UnityEngine.Random.Range(1, 31);
			print(roulette);
			M1.easyDone++;
			// PlayerPrefs "Level Complete" is only raised, never lowered: to 2 after 30 timed
			// clears or to 1 after 14 untimed ones.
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
		if (paused)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Zeroing pauseTime as well as paused lets the next click start a new double-click
			// window.
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu"))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		else if (!paused)
		{
			GUI.skin = mySkin;
		}
		if (die)
		{
			// Painted after everything else so the dead screen hides the scene in the last second.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
}
