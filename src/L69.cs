/*
 * Shows one level scene as a full-screen texture with a 48-pixel button. Pressing the button sets
 * the static lSixtyNine flag and counts the level in M1.hardDone. Once enough levels are counted,
 * the button stores progress and returns to "Menu 1". Update runs a double-click pause, an
 * optional five-second limit, and a random jump to the next scene numbered 61 to 85 whose flag is
 * still false. OnGUI draws the level, the buttons, the pause menu and the time-out overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class L69 : MonoBehaviour
{
	public Texture levelSixtyNine;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	/// <summary>
	/// Static, so it keeps its value across scene loads; L70 reads it to skip Level 69, and here it
	/// starts the re-roll at the end of Update.
	/// </summary>
	[NonSerialized]
	public static bool lSixtyNine;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// Holds the end time of a 0.3-second double-click window, or 0 while no window is open.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Boxed Rect, assigned only in gauntlet or endless mode and unboxed by the matching buttons in
	/// OnGUI.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// The limit counts in scaled time, which stops while Time.timeScale is 0, so the pause
		// menu halts the countdown.
		timer = Time.time + 5f;
		die = false;
		// Integer Random.Range excludes its max, so x runs 0 to width-50 and the square stays
		// fully on screen; width 800 gives x in 0..750.
		if (M1.gauntlet || M1.endless)
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
	}

	public virtual void Update()
	{
		if (M1.timeMode && timer <= Time.time)
		{
			die = true;
			// die stays set, so the menu loads on the first frame a full second after the limit;
			// if Start ran at time 2, die is set at 7 and the menu loads at 8.
			if (timer <= Time.time - 1f)
				Application.LoadLevel("Menu 1");
		}
		// An expired window is reset to 0, which clears paused below; while paused the clock is
		// frozen, so the window never expires and the pause holds until Resume zeroes pauseTime.
		if (pauseTime <= Time.time)
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// The first click opens a window and a second click inside it pauses; clicks at 10.0 and
		// 10.2 pause because pauseTime is 10.3. Once die is set, paused stays false.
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
		// Each check pairs a roulette value with the static flag of that numbered level and loads
		// the scene only while the flag is false; the 0 set in Start matches none of them.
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
		if (roulette == 69 && !lSixtyNine)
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
		// After this level's flag is set, a value in 61..85 is drawn every frame, and the checks
		// above load it on the next frame if its flag is still false; a finished level, such as 69
		// here, just draws again.
		if (lSixtyNine)
			roulette = UnityEngine.Random.Range(61, 86);
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// Drawn first so every button and overlay below appears on top of it.
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSixtyNine);
		// Endless mode loads by build index, not name; Range(2, 87) yields 2..86.
		if (M1.endless && !die && GUI.Button((Rect) randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode always moves on to the fixed next scene.
		if (M1.gauntlet && !die && GUI.Button((Rect) randRect, ninja))
		{
			Application.LoadLevel("Level 70");
		}
		// On a 1280x720 screen x is about 518 and y is 684, so the 48-pixel button extends 12
		// pixels below the bottom edge.
		if (!die && GUI.Button(new Rect(Screen.width / 2.47f, Screen.height - 36, 48f, 48f), ninja))
		{
			lSixtyNine = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			// With timeMode, 25 levels are needed and stored progress becomes at least 6; without
			// it, 12 levels and at least 5. The GetInt checks keep "Level Complete" from going
			// down.
			M1.hardDone++;
			if (M1.timeMode && M1.hardDone >= 25)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			else if (!M1.timeMode && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		// The menu uses swordSkin; the else branch restores mySkin on frames when the menu is not
		// shown.
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				// Zeroing pauseTime makes the next click open a fresh window; otherwise a click
				// before the old end time would count as a second click and pause again.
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
		// Drawn last so the time-out picture covers the scene; the level buttons are already
		// hidden by their !die checks.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
