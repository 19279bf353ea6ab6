/*
 * A Unity level screen that draws a full-screen picture with a 48-pixel ninja button on it.
 * Clicking the button sets the static lThirtyFour flag, adds to M1.medDone and rolls a level from
 * 31 to 60. Update then loads that level only if its own static flag is still false. Update also
 * runs a 15-second death clock in time mode and a double-click pause that freezes Time.timeScale.
 * The two methods share state through roulette, paused, pauseTime and die.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L34 : MonoBehaviour
{
	public Texture levelThirtyFour;

	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// The level rolled after the ninja is clicked. Start sets it to 0, which matches none of the
	/// checks, so nothing loads until a roll happens.
	/// </summary>
	public int roulette;

	/// <summary>
	/// Static, so it survives Application.LoadLevel, and the roulette chain in every other level
	/// can skip this level once the flag is set.
	/// </summary>
	[NonSerialized]
	public static bool lThirtyFour;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// The deadline for the double-click window, or 0 when no window is open. While paused,
	/// timeScale is 0 and Time.time stops, so the deadline stays in the future and paused is not
	/// cleared.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// A boxed Rect. It is assigned only in gauntlet or endless mode and stays null otherwise.
	/// </summary>
	public object randRect;

	public void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// The integer Random.Range excludes its maximum, so x is at most Screen.width - 50 and
			// the 48-pixel button always fits on screen.
			randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		// Example: the scene starts at Time.time 10 and timer is 25. From 25 on die is true, and
		// from 26 on the menu loads.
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
		// A first click opens a 0.3-second window. A second click inside that window pauses,
		// unless die is set. A single click lets the window lapse, and the code above resets it to
		// 0.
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
		// A rolled level whose flag is already set loads nothing. The roll at the end of this
		// method then replaces it, and the new value is checked next frame.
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
		if (roulette == 34 && !lThirtyFour)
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
		// Once this level's flag is set, this rolls 31 to 60 every frame until the chain above
		// reaches an unset level and loads it.
		if (lThirtyFour)
		{
			roulette = Random.Range(31, 61);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelThirtyFour);
		// Because M1.endless is tested first, the cast never unboxes a null randRect.
		// Random.Range(2, 87) picks a build index from 2 to 86.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 35");
		}
		// Example at 1920×1080: the integer division width/30 gives x = 64, and height/2.5f gives
		// y = 432.
		if (!die && GUI.Button(new Rect(Screen.width / 30, Screen.height / 2.5f, 48f, 48f), ninja))
		{
			paused = false;
			lThirtyFour = true;
			roulette = Random.Range(31, 61);
			print(roulette);
			M1.medDone++;
			// The run ends at 30 levels in time mode or 14 otherwise. The saved "Level Complete"
			// value is only ever raised, to 4 or 3, before the menu loads.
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
		// Drawn after the game buttons, so the bamboo image covers them. Both 512-pixel buttons
		// are centred horizontally, 48 px above and below the screen's middle.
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
		// Drawn last, so it covers everything. The game buttons are already skipped while die is
		// true.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
