/*
 * Runs one stage of the middle band: a full-screen picture with a small button whose hit sets the
 * static lForty flag, adds to M1.medDone, and either ends the run at a count threshold or draws a
 * stage in 31..60 for Update to load. Update maps roulette to a scene name, skipping any stage
 * whose static flag is set; it reads L41.lFortyOne, and L41 reads lForty. The same Update also
 * runs the time-mode countdown and a double-click pause that OnGUI's Resume button clears.
 */
using System;
using UnityEngine;

[Serializable]
public class L40 : MonoBehaviour
{
	public Texture levelForty;

	public Texture ninja;

	public GUISkin mySkin;

	public GUISkin swordSkin;

	/// <summary>
	/// Zero from Start matches no branch; in the main flow only OnGUI and the redraw at the end of
	/// Update give it a value in 31..60.
	/// </summary>
	public int roulette;

	[NonSerialized]
	public static bool lForty;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime;

	public Texture bamboo;

	/// <summary>
	/// Deadline 15 seconds after Start, checked only in time mode.
	/// </summary>
	public float timer;

	public bool die;

	public Texture dead;

	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (!(!M1.gauntlet && !M1.endless))
		{
			// On a 1024x768 screen x lands in 0..974 and y in 0..718, since the int overload of
			// Random.Range excludes its maximum.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public virtual void Update()
	{
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			// Lost stages show the death picture for one second; the menu loads once Time.time is
			// at least timer + 1.
			if (!(timer > Time.time - 1f))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		// An expired window is reset to 0 so the next single click can open a fresh one.
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		if (Input.GetKeyDown("mouse 0"))
		{
			// A second click within 0.3 seconds of the first pauses; clicks after the window only
			// open a new one.
			if (!paused && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if (!paused && !(pauseTime < Time.time))
			{
				paused = !die;
			}
		}
		// Always 1, so leaving a pause returns the game to normal speed.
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
		// Checks run before the redraw below, so the value OnGUI drew last frame gets one test
		// before it can be replaced.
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
		if (roulette == 35 && !L35.lThirtyFive)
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
		if (roulette == 40 && !lForty)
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
		// Redraws every frame while lForty is true; if every flag from 31 to 60 is set, nothing
		// ever loads.
		if (lForty)
		{
			roulette = UnityEngine.Random.Range(31, 61);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelForty);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			// Endless mode scores a point and loads a random build index from 2 to 86.
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			// Gauntlet mode goes straight to the next stage in sequence.
			Application.LoadLevel("Level 41");
		}
		// Screen.height / 6 is integer division, so on 1024x768 the button sits at about (898,
		// 128).
		if (!die && GUI.Button(new Rect(Screen.width / 1.14f, Screen.height / 6, 48f, 48f), ninja))
		{
			// Clearing paused here keeps the pause overlay from showing over the moment the next
			// stage is chosen.
			paused = false;
			lForty = true;
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			M1.medDone++;
			// Timed play needs 30 finished middle stages and stores at least 4; untimed play needs
			// 14 and stores at least 3. A higher stored value is never lowered.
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
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// With 1024x768 both buttons start at x 256; Resume spans y 336..384 and Main Menu y
			// 432..480.
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// Time.time froze during the pause, so without this reset the stale window would
				// stay open and the next click would pause again.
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
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
