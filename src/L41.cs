/*
 * Runs a middle-band stage like L40 but with its own flag, lFortyOne, and its button tucked into
 * the top-left corner. A hit sets that static flag, adds to M1.medDone, and either returns to the
 * menu at 30 timed or 14 untimed completions or draws a stage in 31..60. Update loads the drawn
 * scene only while that stage's static flag is false, otherwise it redraws each frame. Update also
 * drives the 15-second time-mode countdown and the double-click pause shown by OnGUI.
 */
using System;
using UnityEngine;

[Serializable]
public class L41 : MonoBehaviour
{
	public Texture levelFortyOne;

	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// Holds the next stage number; 0 after Start, so no scene loads before the button is hit.
	/// </summary>
	public int roulette;

	[NonSerialized]
	public static bool lFortyOne;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Boxed Rect set only in gauntlet or endless mode; OnGUI unboxes it only under those same
	/// checks.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (!(!M1.gauntlet && !M1.endless))
		{
			// The exclusive int bound keeps the 48-pixel square on screen, e.g. x at most 750 on
			// an 800-wide screen.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public virtual void Update()
	{
		// The countdown uses Time.time, which halts while timeScale is 0, so paused time does not
		// count.
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			// Keeps the death picture up for one second before leaving, e.g. timer 15 leaves at
			// Time.time 16.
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
		if (Input.GetKeyDown("mouse 0"))
		{
			// The first click records a deadline 0.3 seconds ahead; a second click before it
			// passes pauses, but not once the stage is lost.
			if (!paused && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if (!paused && !(pauseTime < Time.time))
			{
				paused = !die;
			}
		}
		// Fixed at 1, so both the per-frame reset and Resume restore full speed.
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
		// A drawn stage whose flag is already set is skipped; only one branch can match a single
		// roulette value.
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
		if (roulette == 40 && !L40.lForty)
		{
			Application.LoadLevel("Level 40");
		}
		if (roulette == 41 && !lFortyOne)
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
		// Runs after the checks, so a value drawn by OnGUI is tried once before any redraw; while
		// every flag from 31 to 60 is set, this repeats each frame without loading.
		if (lFortyOne)
		{
			roulette = UnityEngine.Random.Range(31, 61);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelFortyOne);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			// Loads by build index, 2 to 86, instead of a scene name, and adds one to M1.score.
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 42");
		}
		// Placed at (-12, -12), so only its lower-right 36x36 part shows in the screen corner.
		if (!die && GUI.Button(new Rect(-12f, -12f, 48f, 48f), ninja))
		{
			paused = false;
			lFortyOne = true;
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			M1.medDone++;
			// 30 timed completions store at least 4 and 14 untimed store at least 3; an existing
			// higher value is kept.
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
		// The bamboo picture hides the stage, and swordSkin styles the two centred 512-pixel
		// buttons.
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// Time.time stood still during the pause, so the old window would still be open;
				// clearing it stops the next click from pausing again at once.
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
		// Drawn after everything else so it covers the stage and any pause overlay.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
