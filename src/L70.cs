/*
 * Shows one level scene as a full-screen texture with a 48-pixel button. Pressing the button sets
 * the static lSeventy flag and counts the level in M1.hardDone. Once enough levels are counted,
 * the button stores progress and returns to "Menu 1". Update runs a double-click pause, an
 * optional five-second limit, and a random jump to the next scene numbered 61 to 85 whose flag is
 * still false. OnGUI draws the level, the buttons, the pause menu and the time-out overlay.
 */
using System;
using UnityEngine;

[Serializable]
public class L70 : MonoBehaviour
{
	public Texture levelSeventy;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	/// <summary>
	/// Static so it persists across scene loads; L69 reads it to skip Level 70, and here it
	/// triggers the re-roll in Update.
	/// </summary>
	[NonSerialized]
	public static bool lSeventy;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// End of the current 0.3-second double-click window, or 0 when none is open.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Boxed Rect, set only for gauntlet or endless mode and unboxed by those modes' buttons.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// Five seconds of scaled time, frozen while the pause sets Time.timeScale to 0.
		timer = Time.time + 5f;
		die = false;
		// The excluded integer max keeps the whole square on screen; width 1024 gives x in 0..974.
		if (M1.gauntlet || M1.endless)
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48f, 48f);
	}

	public virtual void Update()
	{
		// After the limit passes, die is set, which hides the level buttons and blocks pausing.
		if (M1.timeMode && timer <= Time.time)
		{
			die = true;
			// The menu loads one second after the limit; if timer is 9, die comes at 9 and the
			// menu at 10.
			if (timer <= Time.time - 1f)
				Application.LoadLevel("Menu 1");
		}
		// An expired window returns to 0, and paused is then cleared; frozen time during a pause
		// keeps the window open until Resume zeroes it.
		if (pauseTime <= Time.time)
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// A click with no open window opens one; a second click before it ends pauses, as with
		// clicks at 3.0 and 3.1 against pauseTime 3.3.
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
		// Each check loads the matching numbered scene only while its level's static flag is
		// false; the starting roulette of 0 matches none.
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
		if (roulette == 70 && !lSeventy)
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
		// After lSeventy is set, a value in 61..85 is drawn each frame until it names a scene
		// whose flag is still false, which the checks above load on the next frame; 70 is skipped.
		if (lSeventy)
			roulette = UnityEngine.Random.Range(61, 86);
	}

	public virtual void OnGUI()
	{
		// The background goes first so the later buttons and overlays draw over it.
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelSeventy);
		// Endless loads a build index in 2..86, not a scene name, and adds one to M1.score.
		if (M1.endless && !die && GUI.Button((Rect) randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet always continues to the fixed next scene.
		if (M1.gauntlet && !die && GUI.Button((Rect) randRect, ninja))
		{
			Application.LoadLevel("Level 71");
		}
		// On a 1280x720 screen the button sits at about x 1024, y 277.
		if (!die && GUI.Button(new Rect(Screen.width / 1.25f, Screen.height / 2.6f, 48f, 48f), ninja))
		{
			lSeventy = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			// With timeMode, 25 levels are needed and stored progress becomes at least 6;
			// otherwise 12 levels and at least 5. Stored "Level Complete" is only ever raised.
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
		// The pause menu uses swordSkin; the else branch switches back to mySkin when it is
		// hidden.
		if (paused)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512f, 48f), "Resume"))
			{
				// Resetting pauseTime keeps a click shortly after resuming from counting as the
				// second click of the old window.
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
		// Drawn last so the time-out texture covers the scene.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
