/*
 * Runs one stage where the player must find and click a small button drawn over a full-screen
 * picture. Hitting the button sets the static lFour flag, bumps M1.easyDone, and either returns to
 * the menu once enough stages are done or draws a stage number in 1..30 into roulette. Update
 * loads that stage only if its static flag is still false. Update also runs the 15-second
 * countdown in time mode and a double-click pause. lFour is static, so it survives scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class L4 : MonoBehaviour
{
	public Texture levelFour;

	public Texture ninja;

	public GUISkin mySkin;

	public GUISkin swordSkin;

	/// <summary>
	/// Stage number to load next; the 0 set in Start matches no dispatch branch, so nothing loads
	/// until OnGUI draws a value.
	/// </summary>
	public int roulette;

	[NonSerialized]
	public static bool lFour;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// End of the 0.3-second double-click window, or 0 while no window is open.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	/// <summary>
	/// Boxed Rect for the extra button; it is assigned only in gauntlet or endless mode and unboxed
	/// in OnGUI only behind those same mode checks.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (!(!M1.gauntlet && !M1.endless))
		{
			// Integer Random.Range excludes its upper bound, so on an 800x600 screen x falls in
			// 0..750 and y in 0..550, keeping the 48-pixel button fully on screen.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public virtual void Update()
	{
		// Time.time stops while timeScale is 0, so the countdown does not run during a pause.
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			// The death picture stays up one more second, e.g. with timer 20 the menu loads once
			// Time.time reaches 21.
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
		// The first click opens the window; a second click while pauseTime is still ahead of
		// Time.time pauses, unless the stage is already lost.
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
		currentTimeScale = 1f;
		if (paused)
		{
			Time.timeScale = 0f;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		Touch[] touches = Input.touches;
		for (int touchIndex = 0; touchIndex < touches.Length; touchIndex++)
		{
			Touch touch = touches[touchIndex];
			if (!paused)
			{
			}
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// At most one branch can match, since roulette holds one value; a stage whose flag is set
		// is skipped.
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
		if (roulette == 4 && !lFour)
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
		// The redraw comes after the checks, so a value drawn in OnGUI is tested first; if it
		// names a finished stage, a new one is drawn every frame, and if all 30 flags are set
		// nothing loads.
		if (lFour)
		{
			roulette = UnityEngine.Random.Range(1, 31);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelFour);
		// Endless mode loads by build index, 2 to 86, rather than by scene name.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 5");
		}
		// Drawn in every mode near the lower-right corner; on 800x600 its corner is about (715,
		// 549).
		if (!die && GUI.Button(new Rect(Screen.width / 1.1f - 12f, Screen.height / 1.07f - 12f, 48f, 48f), ninja))
		{
			lFour = true;
			roulette = UnityEngine.Random.Range(1, 31);
			print(roulette);
			M1.easyDone++;
			// Time mode needs 30 finished stages and stores at least 2; untimed play needs 14 and
			// stores at least 1. The stored value is only ever raised.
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
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// Time.time did not move while paused, so an uncleared window would still be open
				// and the next click would pause again at once.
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
		// Drawn last so the death picture covers everything; the buttons above are already hidden
		// by their !die checks.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
