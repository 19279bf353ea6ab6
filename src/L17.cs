/*
 * Plays one level in which a ninja button over a full-screen picture must be clicked. Update
 * checks the timed-mode deadline, detects a double-click pause, then loads the level held in
 * roulette when its cleared flag is false. OnGUI draws, in order, the background, the ninja
 * buttons, the pause overlay and the dead screen. Shared state sits in static fields of M1 and of
 * the level classes, which keep their values across LoadLevel, and the fixed ninja's click marks
 * this level cleared and picks the next one for Update to load.
 */
using System;
[Serializable]
public class L17 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture levelSeventeen;
	public UnityEngine.Texture ninja;
	public UnityEngine.GUISkin mySkin;
	public UnityEngine.GUISkin swordSkin;
	public int roulette;
	/// <summary>
	/// Static cleared flag read by every level's roulette checks; once set, Update keeps rolling
	/// here.
	/// </summary>
	[NonSerialized()]
	public static bool lSeventeen;
	public bool paused = false;
	public float currentTimeScale = 0;
	/// <summary>
	/// End of the double-click window in Time.time; 0 when closed.
	/// </summary>
	public float pauseTime = 0;
	public UnityEngine.Texture bamboo;
	public float timer;
	public bool die;
	public UnityEngine.Texture dead;
	/// <summary>
	/// Boxed Rect, assigned and read only in gauntlet or endless mode.
	/// </summary>
	public object randRect;
	public virtual void Start()
	{
		roulette = 0;
		timer = UnityEngine.Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// Positions come from int Random.Range, which omits its upper bound; on 1280x720, x is
			// 0..1230 and y 0..670.
			randRect = new UnityEngine.Rect(UnityEngine.Random.Range(0, UnityEngine.Screen.width - 49), UnityEngine.Random.Range(0, UnityEngine.Screen.height - 49), 48, 48);
		}
	}
	public virtual void Update()
	{
		// Death has two stages: at timer the overlay shows, and from timer + 1 the menu loads, for
		// example at 30 and then 31 for a Start at 15.
		if (M1.timeMode && (timer <= UnityEngine.Time.time))
		{
			die = true;
			if (!(timer > (UnityEngine.Time.time - 1)))
			{
				UnityEngine.Application.LoadLevel("Menu 1");
			}
		}
		// Order matters here: expiry is handled first, so a click after 0.3 seconds opens a new
		// window rather than pausing.
		if (!(pauseTime > UnityEngine.Time.time))
		{
			pauseTime = 0;
		}
		if (pauseTime == 0)
		{
			paused = false;
		}
		// Clicks at 2.0 and 2.2 pause: the first opens a window to 2.3, and the second falls
		// inside it. Pausing sets timeScale to 0, freezing Time.time so pauseTime stays ahead
		// until Resume clears it.
		if (UnityEngine.Input.GetKeyDown("mouse 0"))
		{
			if (!paused && (pauseTime == 0))
			{
				pauseTime = UnityEngine.Time.time + 0.3f;
			}
			else
			{
				if (!paused && !(pauseTime < UnityEngine.Time.time))
				{
					paused = !die;
				}
			}
		}
		currentTimeScale = 1;
		if (paused == true)
		{
			UnityEngine.Time.timeScale = 0;
		}
		if (paused == false)
		{
			UnityEngine.Time.timeScale = currentTimeScale;
		}
		UnityEngine.Touch[] touches = UnityEngine.Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			UnityEngine.Touch theTouch = touches[i];
			if (!paused)
			{
			}
			if (guiTexture.HitTest(theTouch.position))
			{
			}
		}
		// A rolled level loads only while its flag is false; with lSeventeen set first, a roll of
		// 17 never reloads this scene.
		if (roulette == 1 && L1.lOne == false)
		{
			UnityEngine.Application.LoadLevel("Level 1");
		}
		if (roulette == 2 && L2.lTwo == false)
		{
			UnityEngine.Application.LoadLevel("Level 2");
		}
		if (roulette == 3 && L3.lThree == false)
		{
			UnityEngine.Application.LoadLevel("Level 3");
		}
		if (roulette == 4 && L4.lFour == false)
		{
			UnityEngine.Application.LoadLevel("Level 4");
		}
		if (roulette == 5 && L5.lFive == false)
		{
			UnityEngine.Application.LoadLevel("Level 5");
		}
		if (roulette == 6 && L6.lSix == false)
		{
			UnityEngine.Application.LoadLevel("Level 6");
		}
		if (roulette == 7 && L7.lSeven == false)
		{
			UnityEngine.Application.LoadLevel("Level 7");
		}
		if (roulette == 8 && L8.lEight == false)
		{
			UnityEngine.Application.LoadLevel("Level 8");
		}
		if (roulette == 9 && L9.lNine == false)
		{
			UnityEngine.Application.LoadLevel("Level 9");
		}
		if (roulette == 10 && L10.lTen == false)
		{
			UnityEngine.Application.LoadLevel("Level 10");
		}
		if (roulette == 11 && L11.lEleven == false)
		{
			UnityEngine.Application.LoadLevel("Level 11");
		}
		if (roulette == 12 && L12.lTwelve == false)
		{
			UnityEngine.Application.LoadLevel("Level 12");
		}
		if (roulette == 13 && L13.lThirteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 13");
		}
		if (roulette == 14 && L14.lFourteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 14");
		}
		if (roulette == 15 && L15.lFifteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 15");
		}
		if (roulette == 16 && L16.lSixteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 16");
		}
		if (roulette == 17 && L17.lSeventeen == false)
		{
			UnityEngine.Application.LoadLevel("Level 17");
		}
		if (roulette == 18 && L18.lEighteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 18");
		}
		if (roulette == 19 && L19.lNineteen == false)
		{
			UnityEngine.Application.LoadLevel("Level 19");
		}
		if (roulette == 20 && L20.lTwenty == false)
		{
			UnityEngine.Application.LoadLevel("Level 20");
		}
		if (roulette == 21 && L21.lTwentyOne == false)
		{
			UnityEngine.Application.LoadLevel("Level 21");
		}
		if (roulette == 22 && L22.lTwentyTwo == false)
		{
			UnityEngine.Application.LoadLevel("Level 22");
		}
		if (roulette == 23 && L23.lTwentyThree == false)
		{
			UnityEngine.Application.LoadLevel("Level 23");
		}
		if (roulette == 24 && L24.lTwentyFour == false)
		{
			UnityEngine.Application.LoadLevel("Level 24");
		}
		if (roulette == 25 && L25.lTwentyFive == false)
		{
			UnityEngine.Application.LoadLevel("Level 25");
		}
		if (roulette == 26 && L26.lTwentySix == false)
		{
			UnityEngine.Application.LoadLevel("Level 26");
		}
		if (roulette == 27 && L27.lTwentySeven == false)
		{
			UnityEngine.Application.LoadLevel("Level 27");
		}
		if (roulette == 28 && L28.lTwentyEight == false)
		{
			UnityEngine.Application.LoadLevel("Level 28");
		}
		if (roulette == 29 && L29.lTwentyNine == false)
		{
			UnityEngine.Application.LoadLevel("Level 29");
		}
		if (roulette == 30 && L30.lThirty == false)
		{
			UnityEngine.Application.LoadLevel("Level 30");
		}
		// Rolled after the checks, so it is tested next frame; rolls onto cleared levels just
		// repeat.
		if (lSeventeen == true)
		{
			roulette = UnityEngine.Random.Range(1, 31);
		}
	}
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mySkin;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), levelSeventeen);
		if (M1.endless)
		{
			if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
			{
				// Endless clicks score a point and load a random build index from 2 to 86.
				M1.score++;
				roulette = UnityEngine.Random.Range(2, 87);
				UnityEngine.Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet)
		{
			if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
			{
				UnityEngine.Application.LoadLevel("Level 18");
			}
		}
		// On 1136x640 the button sits near x 976, y 480 (1136 / 1.15 - 12, 640 / 1.3 - 12).
		if (!die && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.15f - 12, UnityEngine.Screen.height / 1.3f - 12, 48, 48), ninja))
		{
			L17.lSeventeen = true;
			roulette = UnityEngine.Random.Range(1, 31);
			print(roulette);
			// Shared clear count: 30 in timed mode or 14 otherwise sends the player to the menu
			// and raises the saved "Level Complete" to at least 2 or 1.
			M1.easyDone++;
			if (M1.timeMode && M1.easyDone >= 30)
			{
				M1.easyTimed = true;
				if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 2)
				{
					UnityEngine.PlayerPrefs.SetInt("Level Complete", 2);
				}
				UnityEngine.Application.LoadLevel("Menu 1");
			}
			else
			{
				if (!M1.timeMode && M1.easyDone >= 14)
				{
					M1.easyTimed = true;
					if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 1)
					{
						UnityEngine.PlayerPrefs.SetInt("Level Complete", 1);
					}
					UnityEngine.Application.LoadLevel("Menu 1");
				}
			}
		}
		if (paused)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bamboo);
			UnityEngine.GUI.skin = swordSkin;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				UnityEngine.Time.timeScale = currentTimeScale;
				paused = false;
				// Clearing pauseTime keeps a leftover window from pausing again on the next single
				// click.
				pauseTime = 0;
				new UnityEngine.WaitForSeconds(0.5f);
				print(paused);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 + 48, 512, 48), "Main Menu"))
			{
				UnityEngine.Application.LoadLevel("Menu 1");
			}
		}
		else
		{
			if (!paused)
			{
				UnityEngine.GUI.skin = mySkin;
			}
		}
		if (die)
		{
			// Drawn last so it covers everything until the menu loads.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), dead);
		}
	}
}
