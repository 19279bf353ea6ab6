/*
 * A level screen that shows a picture with a ninja button near the top-left corner. Clicking it
 * sets the static lThirtySix flag, counts a find in M1.medDone and rolls the next level from 31 to
 * 60. Update turns that roll into a scene load only when the target level's static flag is false,
 * and rolls again every frame if it is not. Update also applies a 15-second limit in time mode and
 * a double-click pause that sets Time.timeScale to 0. OnGUI draws the picture, then the buttons,
 * then the pause and death overlays.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L36 : MonoBehaviour
{
	public Texture levelThirtySix;

	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// 0 matches no level, so a scene load needs a value in 31 to 60 from the button or from the
	/// re-roll.
	/// </summary>
	public int roulette;

	/// <summary>
	/// A static flag that persists between scenes. It both marks this level for other levels'
	/// roulette checks and makes this level keep re-rolling.
	/// </summary>
	[NonSerialized]
	public static bool lThirtySix;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// Time.time stops while timeScale is 0, so a deadline set just before pausing outlives the
	/// pause. Resume clears it to 0 explicitly.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Set only in gauntlet or endless mode. In other modes it is null and must not be unboxed.
	/// </summary>
	public object randRect;

	public void Start()
	{
		roulette = 0;
		timer = Time.time + 15f;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// Example at 1920×1080: x is 0 to 1870 and y is 0 to 1030, so the 48-pixel square
			// never crosses an edge.
			randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48f, 48f);
		}
	}

	public void Update()
	{
		// Checked every frame. die blocks the buttons and further pausing, and a full second past
		// the deadline returns to the menu.
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			if (!(timer > Time.time - 1f))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		// Expiry is tested before the click is read, so a click arriving after the 0.3 seconds
		// starts a fresh window instead of pausing.
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0f;
		}
		if (pauseTime == 0f)
		{
			paused = false;
		}
		// A pause needs two clicks within 0.3 seconds.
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
		// When not paused, timeScale goes back to 1 every frame.
		currentTimeScale = 1f;
		if (paused)
		{
			Time.timeScale = 0f;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		// A level whose static flag is true is never loaded from here. An unset level loads as
		// soon as roulette equals its number.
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
		if (roulette == 36 && !lThirtySix)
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
		// Without this re-roll, a roll that hit a level whose flag was already set would leave
		// roulette stuck and nothing would load.
		if (lThirtySix)
		{
			roulette = Random.Range(31, 61);
		}
	}

	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelThirtySix);
		// The cast runs only when M1.endless is true, which is the only mode where randRect is set
		// for this button. The scene loads by build index, from 2 to 86.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// In gauntlet mode the random-position ninja always leads on to Level 37.
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 37");
		}
		// Example at 1920×1080: integer divisions give x = 1920/40 = 48 and y = 1080/7 = 154.
		if (!die && GUI.Button(new Rect(Screen.width / 40, Screen.height / 7, 48f, 48f), ninja))
		{
			paused = false;
			lThirtySix = true;
			roulette = Random.Range(31, 61);
			print(roulette);
			M1.medDone++;
			// Reaching 30 finds in time mode or 14 otherwise marks M1.medTimed and returns to the
			// menu. The stored progress never decreases.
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
		// swordSkin applies only to the pause buttons. mySkin comes back through the else branch.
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
		// Drawn last, so the dead image lies on top of the picture and any pause overlay.
		if (die)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), dead);
		}
	}
}
