/*
 * Four near-identical level behaviours, each drawing a full-screen picture with a small ninja
 * button the player has to find and press. Pressing it sets the class's static cleared flag and
 * adds to M1.hardDone. Once hardDone reaches its threshold, the press raises the stored "Level
 * Complete" record and returns to "Menu 1". Otherwise it sets roulette, which the next Update uses
 * to load a random uncleared level from 61 to 85. Update also runs a five-second countdown in
 * M1.timeMode and a two-click pause that sets Time.timeScale to 0, while OnGUI draws the pause
 * menu and the death overlay. The static flags survive scene loads and are read by every class's
 * roulette chain, so these scenes share one cleared set.
 */
using System;
using UnityEngine;

/// <summary>
/// Ninja button sits at the top-right corner, partly off-screen; gauntlet mode continues to "Level
/// 75".
/// </summary>
[Serializable]
public class L74 : MonoBehaviour
{
	/// <summary>
	/// Background stretched over the whole screen on each OnGUI pass.
	/// </summary>
	public Texture levelSeventyFour;

	/// <summary>
	/// Image used for both the fixed ninja button and the randomly placed one.
	/// </summary>
	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// Picked level number; 0 until a pick is made, and any value outside 61 to 85 matches no
	/// branch in Update.
	/// </summary>
	public int roulette;

	/// <summary>
	/// Static, so it stays true across scene loads; once set, Update in this class rerolls roulette
	/// every frame, and the other classes' chains skip level 74.
	/// </summary>
	[NonSerialized]
	public static bool lSeventyFour = false;

	/// <summary>
	/// True while the pause menu is up; Update turns it into Time.timeScale 0.
	/// </summary>
	public bool paused;

	/// <summary>
	/// Reset to 1 every Update, so unpausing always restores normal speed.
	/// </summary>
	public float currentTimeScale;

	/// <summary>
	/// End of the 0.3 s window opened by a first click; 0 means no window is open.
	/// </summary>
	public float pauseTime = 0f;

	public Texture bamboo;

	public float timer;

	/// <summary>
	/// Once true it hides every ninja button, blocks pausing and shows the dead overlay.
	/// </summary>
	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Holds a boxed Rect for the random ninja; it is only assigned in gauntlet or endless mode.
	/// </summary>
	public object randRect;

	public void Start()
	{
		// Starting at 0 keeps the roulette chain from loading anything on the first frames.
		roulette = 0;
		// Example: Start at Time.time 10 gives timer 15, so die turns true at 15 and the menu
		// loads at 16.
		timer = Time.time + 5f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// Integer Random.Range excludes its upper bound, so x runs from 0 to Screen.width - 50
			// and the 48 px button stays on screen; on a 1280-wide screen x is at most 1230,
			// putting the right edge at 1278.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		// Time.time is scaled time, so the countdown stands still while paused.
		if (M1.timeMode)
		{
			if (timer <= Time.time)
			{
				die = true;
				// The dead overlay shows for one more second of game time: with timer 15, die is
				// set at 15 and the menu loads once Time.time reaches 16.
				if (!(timer > Time.time - 1f))
				{
					Application.LoadLevel("Menu 1");
				}
			}
		}
		// An expired window is closed first, so the checks below see 0 rather than a stale time.
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0f;
		}
		// During a pause Time.time is frozen below pauseTime, so this only unpauses after Resume
		// clears pauseTime.
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// Two clicks within 0.3 s pause the game. A click at 20.0 opens a window to 20.3, and a
		// second click at 20.2 sets paused. Time then freezes at 20.2, so the window never
		// expires.
		if (Input.GetKeyDown("mouse 0"))
		{
			if ((!paused) && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if ((!paused) && (!(pauseTime < Time.time)))
			{
				// A dead player cannot pause.
				paused = !die;
			}
		}
		currentTimeScale = 1f;
		// Time.timeScale is rewritten every frame from paused: 0 while paused, otherwise
		// currentTimeScale.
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
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// Only one branch can match because roulette holds a single value, and levels whose flag
		// is already true are skipped. roulette is set by a ninja press in OnGUI or by the reroll
		// at the end of this method, and the chain reads it on the next frame.
		if (roulette == 61 && !L61.lSixtyOne)
		{
			Application.LoadLevel("Level 61");
		}
		if (roulette == 62 && !L62.lSixtyTwo)
		{
			Application.LoadLevel("Level 62");
		}
		if (roulette == 63 && !L63.lSixtyThree)
		{
			Application.LoadLevel("Level 63");
		}
		if (roulette == 64 && !L64.lSixtyFour)
		{
			Application.LoadLevel("Level 64");
		}
		if (roulette == 65 && !L65.lSixtyFive)
		{
			Application.LoadLevel("Level 65");
		}
		if (roulette == 66 && !L66.lSixtySix)
		{
			Application.LoadLevel("Level 66");
		}
		if (roulette == 67 && !L67.lSixtySeven)
		{
			Application.LoadLevel("Level 67");
		}
		if (roulette == 68 && !L68.lSixtyEight)
		{
			Application.LoadLevel("Level 68");
		}
		if (roulette == 69 && !L69.lSixtyNine)
		{
			Application.LoadLevel("Level 69");
		}
		if (roulette == 70 && !L70.lSeventy)
		{
			Application.LoadLevel("Level 70");
		}
		if (roulette == 71 && !L71.lSeventyOne)
		{
			Application.LoadLevel("Level 71");
		}
		if (roulette == 72 && !L72.lSeventyTwo)
		{
			Application.LoadLevel("Level 72");
		}
		if (roulette == 73 && !L73.lSeventyThree)
		{
			Application.LoadLevel("Level 73");
		}
		if (roulette == 74 && !lSeventyFour)
		{
			Application.LoadLevel("Level 74");
		}
		if (roulette == 75 && !L75.lSeventyFive)
		{
			Application.LoadLevel("Level 75");
		}
		if (roulette == 76 && !L76.lSeventySix)
		{
			Application.LoadLevel("Level 76");
		}
		if (roulette == 77 && !L77.lSeventySeven)
		{
			Application.LoadLevel("Level 77");
		}
		if (roulette == 78 && !L78.lSeventyEight)
		{
			Application.LoadLevel("Level 78");
		}
		if (roulette == 79 && !L79.lSeventyNine)
		{
			Application.LoadLevel("Level 79");
		}
		if (roulette == 80 && !L80.lEighty)
		{
			Application.LoadLevel("Level 80");
		}
		if (roulette == 81 && !L81.lEightyOne)
		{
			Application.LoadLevel("Level 81");
		}
		if (roulette == 82 && !L82.lEightyTwo)
		{
			Application.LoadLevel("Level 82");
		}
		if (roulette == 83 && !L83.lEightyThree)
		{
			Application.LoadLevel("Level 83");
		}
		if (roulette == 84 && !L84.lEightyFour)
		{
			Application.LoadLevel("Level 84");
		}
		if (roulette == 85 && !L85.lEightyFive)
		{
			Application.LoadLevel("Level 85");
		}
		// Range(61, 86) yields 61 to 85. A pick that is already cleared matches nothing and is
		// replaced next frame, so the draw repeats until it lands on an uncleared level; if all 25
		// flags are true, nothing is loaded here.
		if (lSeventyFour)
		{
			roulette = UnityEngine.Random.Range(61, 86);
		}
	}

	public void OnGUI()
	{
		// The skin is reset on each pass because the pause menu switches it to swordSkin.
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeventyFour);
		// The && order means the randRect cast is reached only in endless or gauntlet mode, where
		// Start assigned it. In endless mode a hit adds a point and loads a random scene by build
		// index, 2 to 86.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score = M1.score + 1;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode moves straight on to the next level in sequence.
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 75");
		}
		// x = Screen.width - 36 with width 49 leaves 13 px past the right edge, and y = -6 puts 6
		// px above the top.
		if (!die && GUI.Button(new Rect(Screen.width - 36, -6f, 49f, 48f), ninja))
		{
			// The flag is set here, but the roulette chain and the reroll react to it only in the
			// next Update.
			lSeventyFour = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			// hardDone counts clears across scenes; a run ends at 25 in time mode and at 12
			// otherwise.
			M1.hardDone = M1.hardDone + 1;
			if (M1.timeMode && M1.hardDone >= 25)
			{
				M1.hardTimed = true;
				// GetInt returns 0 when the key is missing, and the check only ever raises the
				// stored value, so a 6 is never lowered to 5.
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			else if ((!M1.timeMode) && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		if (paused)
		{
			// The bamboo backdrop is drawn over the level picture before the menu buttons.
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Both buttons are 512 wide at Screen.width / 2 - 256, so they are centred; Resume
			// sits 48 px above the vertical middle and Main Menu 48 px below it.
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// pauseTime must be cleared here. Otherwise the frozen window, e.g. 20.3 against
				// Time.time 20.2, would stay open and a single click would pause again.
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
		// Drawn last, so the dead image covers the level and any pause menu.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}

}
/// <summary>
/// Same flow as L74, with the ninja at Screen.width / 1.35, Screen.height / 1.4, about (948, 514)
/// on a 1280 by 720 screen; gauntlet mode continues to "Level 76".
/// </summary>
[Serializable]
public class L75 : MonoBehaviour
{
	public Texture levelSeventyFive;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	[NonSerialized]
	public static bool lSeventyFive = false;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime = 0f;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	public object randRect;

	public void Start()
	{
		roulette = 0;
		// Five seconds of scaled game time from Start.
		timer = Time.time + 5f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		if (M1.timeMode)
		{
			if (timer <= Time.time)
			{
				die = true;
				if (!(timer > Time.time - 1f))
				{
					Application.LoadLevel("Menu 1");
				}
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
			// A first click opens the window; a second click inside it is the only way to pause.
			if ((!paused) && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if ((!paused) && (!(pauseTime < Time.time)))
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
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		if (roulette == 61 && !L61.lSixtyOne)
		{
			Application.LoadLevel("Level 61");
		}
		if (roulette == 62 && !L62.lSixtyTwo)
		{
			Application.LoadLevel("Level 62");
		}
		if (roulette == 63 && !L63.lSixtyThree)
		{
			Application.LoadLevel("Level 63");
		}
		if (roulette == 64 && !L64.lSixtyFour)
		{
			Application.LoadLevel("Level 64");
		}
		if (roulette == 65 && !L65.lSixtyFive)
		{
			Application.LoadLevel("Level 65");
		}
		if (roulette == 66 && !L66.lSixtySix)
		{
			Application.LoadLevel("Level 66");
		}
		if (roulette == 67 && !L67.lSixtySeven)
		{
			Application.LoadLevel("Level 67");
		}
		if (roulette == 68 && !L68.lSixtyEight)
		{
			Application.LoadLevel("Level 68");
		}
		if (roulette == 69 && !L69.lSixtyNine)
		{
			Application.LoadLevel("Level 69");
		}
		if (roulette == 70 && !L70.lSeventy)
		{
			Application.LoadLevel("Level 70");
		}
		if (roulette == 71 && !L71.lSeventyOne)
		{
			Application.LoadLevel("Level 71");
		}
		if (roulette == 72 && !L72.lSeventyTwo)
		{
			Application.LoadLevel("Level 72");
		}
		if (roulette == 73 && !L73.lSeventyThree)
		{
			Application.LoadLevel("Level 73");
		}
		if (roulette == 74 && !L74.lSeventyFour)
		{
			Application.LoadLevel("Level 74");
		}
		if (roulette == 75 && !lSeventyFive)
		{
			Application.LoadLevel("Level 75");
		}
		if (roulette == 76 && !L76.lSeventySix)
		{
			Application.LoadLevel("Level 76");
		}
		if (roulette == 77 && !L77.lSeventySeven)
		{
			Application.LoadLevel("Level 77");
		}
		if (roulette == 78 && !L78.lSeventyEight)
		{
			Application.LoadLevel("Level 78");
		}
		if (roulette == 79 && !L79.lSeventyNine)
		{
			Application.LoadLevel("Level 79");
		}
		if (roulette == 80 && !L80.lEighty)
		{
			Application.LoadLevel("Level 80");
		}
		if (roulette == 81 && !L81.lEightyOne)
		{
			Application.LoadLevel("Level 81");
		}
		if (roulette == 82 && !L82.lEightyTwo)
		{
			Application.LoadLevel("Level 82");
		}
		if (roulette == 83 && !L83.lEightyThree)
		{
			Application.LoadLevel("Level 83");
		}
		if (roulette == 84 && !L84.lEightyFour)
		{
			Application.LoadLevel("Level 84");
		}
		if (roulette == 85 && !L85.lEightyFive)
		{
			Application.LoadLevel("Level 85");
		}
		// roulette starts at 0 in Start, so on a return visit after this level is cleared, the
		// first frame loads nothing and only rerolls.
		if (lSeventyFive)
		{
			roulette = UnityEngine.Random.Range(61, 86);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeventyFive);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score = M1.score + 1;
			roulette = UnityEngine.Random.Range(2, 87);
			// Loading by int uses the build index, while the chain in Update loads by "Level N"
			// name.
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 76");
		}
		if (!die && GUI.Button(new Rect(Screen.width / 1.35f, Screen.height / 1.4f, 48f, 48f), ninja))
		{
			lSeventyFive = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			M1.hardDone = M1.hardDone + 1;
			// In time mode the 12 threshold never applies, since the second branch needs
			// !M1.timeMode; for example, hardDone 12 in time mode keeps playing.
			if (M1.timeMode && M1.hardDone >= 25)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			else if ((!M1.timeMode) && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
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
				// currentTimeScale is 1 here, because Update resets it every frame.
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
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}

}
/// <summary>
/// Same flow as L74, with the ninja at Screen.width / 1.06, Screen.height / 1.19, about (1207, 605)
/// on a 1280 by 720 screen near the bottom-right; gauntlet mode continues to "Level 77".
/// </summary>
[Serializable]
public class L76 : MonoBehaviour
{
	public Texture levelSeventySix;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	[NonSerialized]
	public static bool lSeventySix = false;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime = 0f;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	public object randRect;

	public void Start()
	{
		roulette = 0;
		timer = Time.time + 5f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// Integer Random.Range results convert implicitly to the float Rect fields.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		if (M1.timeMode)
		{
			if (timer <= Time.time)
			{
				die = true;
				// Reached only once die is already true, so the menu load always follows a shown
				// death.
				if (!(timer > Time.time - 1f))
				{
					Application.LoadLevel("Menu 1");
				}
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
			if ((!paused) && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if ((!paused) && (!(pauseTime < Time.time)))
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
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		if (roulette == 61 && !L61.lSixtyOne)
		{
			Application.LoadLevel("Level 61");
		}
		if (roulette == 62 && !L62.lSixtyTwo)
		{
			Application.LoadLevel("Level 62");
		}
		if (roulette == 63 && !L63.lSixtyThree)
		{
			Application.LoadLevel("Level 63");
		}
		if (roulette == 64 && !L64.lSixtyFour)
		{
			Application.LoadLevel("Level 64");
		}
		if (roulette == 65 && !L65.lSixtyFive)
		{
			Application.LoadLevel("Level 65");
		}
		if (roulette == 66 && !L66.lSixtySix)
		{
			Application.LoadLevel("Level 66");
		}
		if (roulette == 67 && !L67.lSixtySeven)
		{
			Application.LoadLevel("Level 67");
		}
		if (roulette == 68 && !L68.lSixtyEight)
		{
			Application.LoadLevel("Level 68");
		}
		if (roulette == 69 && !L69.lSixtyNine)
		{
			Application.LoadLevel("Level 69");
		}
		if (roulette == 70 && !L70.lSeventy)
		{
			Application.LoadLevel("Level 70");
		}
		if (roulette == 71 && !L71.lSeventyOne)
		{
			Application.LoadLevel("Level 71");
		}
		if (roulette == 72 && !L72.lSeventyTwo)
		{
			Application.LoadLevel("Level 72");
		}
		if (roulette == 73 && !L73.lSeventyThree)
		{
			Application.LoadLevel("Level 73");
		}
		if (roulette == 74 && !L74.lSeventyFour)
		{
			Application.LoadLevel("Level 74");
		}
		if (roulette == 75 && !L75.lSeventyFive)
		{
			Application.LoadLevel("Level 75");
		}
		if (roulette == 76 && !lSeventySix)
		{
			Application.LoadLevel("Level 76");
		}
		if (roulette == 77 && !L77.lSeventySeven)
		{
			Application.LoadLevel("Level 77");
		}
		if (roulette == 78 && !L78.lSeventyEight)
		{
			Application.LoadLevel("Level 78");
		}
		if (roulette == 79 && !L79.lSeventyNine)
		{
			Application.LoadLevel("Level 79");
		}
		if (roulette == 80 && !L80.lEighty)
		{
			Application.LoadLevel("Level 80");
		}
		if (roulette == 81 && !L81.lEightyOne)
		{
			Application.LoadLevel("Level 81");
		}
		if (roulette == 82 && !L82.lEightyTwo)
		{
			Application.LoadLevel("Level 82");
		}
		if (roulette == 83 && !L83.lEightyThree)
		{
			Application.LoadLevel("Level 83");
		}
		if (roulette == 84 && !L84.lEightyFour)
		{
			Application.LoadLevel("Level 84");
		}
		if (roulette == 85 && !L85.lEightyFive)
		{
			Application.LoadLevel("Level 85");
		}
		// Runs after the chain, so a fresh pick is first tested on the next frame.
		if (lSeventySix)
		{
			roulette = UnityEngine.Random.Range(61, 86);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeventySix);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score = M1.score + 1;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 77");
		}
		if (!die && GUI.Button(new Rect(Screen.width / 1.06f, Screen.height / 1.19f, 48f, 48f), ninja))
		{
			// Set before hardDone is checked, so a run that ends here still leaves this level
			// marked cleared.
			lSeventySix = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			M1.hardDone = M1.hardDone + 1;
			if (M1.timeMode && M1.hardDone >= 25)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			else if ((!M1.timeMode) && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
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
				// Restores speed at once, without waiting for the next Update.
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
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}

}
/// <summary>
/// Same flow as L74, with the ninja at Screen.width / 1.1, Screen.height / 1.11, about (1163, 649)
/// on a 1280 by 720 screen; gauntlet mode continues to "Level 78".
/// </summary>
[Serializable]
public class L77 : MonoBehaviour
{
	public Texture levelSeventySeven;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	[NonSerialized]
	public static bool lSeventySeven = false;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime = 0f;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	public object randRect;

	public void Start()
	{
		roulette = 0;
		timer = Time.time + 5f;
		die = false;
		// In other modes randRect stays unassigned, so the cast in OnGUI must stay behind the mode
		// checks.
		if (M1.gauntlet || M1.endless)
		{
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		if (M1.timeMode)
		{
			if (timer <= Time.time)
			{
				die = true;
				if (!(timer > Time.time - 1f))
				{
					Application.LoadLevel("Menu 1");
				}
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
			if ((!paused) && pauseTime == 0f)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if ((!paused) && (!(pauseTime < Time.time)))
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
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// These loads use scene names, while the endless button loads by build index.
		if (roulette == 61 && !L61.lSixtyOne)
		{
			Application.LoadLevel("Level 61");
		}
		if (roulette == 62 && !L62.lSixtyTwo)
		{
			Application.LoadLevel("Level 62");
		}
		if (roulette == 63 && !L63.lSixtyThree)
		{
			Application.LoadLevel("Level 63");
		}
		if (roulette == 64 && !L64.lSixtyFour)
		{
			Application.LoadLevel("Level 64");
		}
		if (roulette == 65 && !L65.lSixtyFive)
		{
			Application.LoadLevel("Level 65");
		}
		if (roulette == 66 && !L66.lSixtySix)
		{
			Application.LoadLevel("Level 66");
		}
		if (roulette == 67 && !L67.lSixtySeven)
		{
			Application.LoadLevel("Level 67");
		}
		if (roulette == 68 && !L68.lSixtyEight)
		{
			Application.LoadLevel("Level 68");
		}
		if (roulette == 69 && !L69.lSixtyNine)
		{
			Application.LoadLevel("Level 69");
		}
		if (roulette == 70 && !L70.lSeventy)
		{
			Application.LoadLevel("Level 70");
		}
		if (roulette == 71 && !L71.lSeventyOne)
		{
			Application.LoadLevel("Level 71");
		}
		if (roulette == 72 && !L72.lSeventyTwo)
		{
			Application.LoadLevel("Level 72");
		}
		if (roulette == 73 && !L73.lSeventyThree)
		{
			Application.LoadLevel("Level 73");
		}
		if (roulette == 74 && !L74.lSeventyFour)
		{
			Application.LoadLevel("Level 74");
		}
		if (roulette == 75 && !L75.lSeventyFive)
		{
			Application.LoadLevel("Level 75");
		}
		if (roulette == 76 && !L76.lSeventySix)
		{
			Application.LoadLevel("Level 76");
		}
		if (roulette == 77 && !lSeventySeven)
		{
			Application.LoadLevel("Level 77");
		}
		if (roulette == 78 && !L78.lSeventyEight)
		{
			Application.LoadLevel("Level 78");
		}
		if (roulette == 79 && !L79.lSeventyNine)
		{
			Application.LoadLevel("Level 79");
		}
		if (roulette == 80 && !L80.lEighty)
		{
			Application.LoadLevel("Level 80");
		}
		if (roulette == 81 && !L81.lEightyOne)
		{
			Application.LoadLevel("Level 81");
		}
		if (roulette == 82 && !L82.lEightyTwo)
		{
			Application.LoadLevel("Level 82");
		}
		if (roulette == 83 && !L83.lEightyThree)
		{
			Application.LoadLevel("Level 83");
		}
		if (roulette == 84 && !L84.lEightyFour)
		{
			Application.LoadLevel("Level 84");
		}
		if (roulette == 85 && !L85.lEightyFive)
		{
			Application.LoadLevel("Level 85");
		}
		if (lSeventySeven)
		{
			roulette = UnityEngine.Random.Range(61, 86);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeventySeven);
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score = M1.score + 1;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 78");
		}
		// The 48 px button needs Screen.height / 1.11 + 48 within the screen: 648.6 + 48 = 696.6
		// on a 720 px screen.
		if (!die && GUI.Button(new Rect(Screen.width / 1.1f, Screen.height / 1.11f, 48f, 48f), ninja))
		{
			lSeventySeven = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			M1.hardDone = M1.hardDone + 1;
			if (M1.timeMode && M1.hardDone >= 25)
			{
				// hardTimed is set on both ending paths, timed and untimed alike.
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			else if ((!M1.timeMode) && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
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
		// die is set only in Update under M1.timeMode, so outside time mode this overlay never
		// shows.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}

}
