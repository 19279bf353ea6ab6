/*
 * Runs one hidden-object level: a full-screen picture is drawn, and clicking a small ninja button
 * at a fixed spot sets this level's static cleared flag, adds to M1.hardDone and picks another
 * level from 61 to 85. OnGUI only stores that pick in roulette. The next Update loads the picked
 * level if that level's flag is unset and draws a new pick otherwise. Update also runs the
 * five-second timed-mode deadline and a double-click pause, and gauntlet or endless mode adds a
 * second ninja at a random spot.
 */
using System;
using UnityEngine;

[Serializable]
public class L78 : MonoBehaviour
{
	public Texture levelSeventyEight;

	public Texture ninja;

	public GUISkin mySkin;

	public int roulette;

	[NonSerialized]
	public static bool lSeventyEight;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Boxed Rect that Start sets only in gauntlet or endless mode; elsewhere it stays null, and
	/// OnGUI casts it only behind those mode checks.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// Starting at Time.time 10 gives 15: Update sets die at 15 and loads the menu at 16, which
		// leaves one second for the dead overlay.
		timer = Time.time + 5;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
			// The int upper bound is excluded, so on an 800x600 screen x is 0..750 and y is
			// 0..550, which keeps the 48-pixel square on screen.
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
		}
	}

	public virtual void Update()
	{
		if (M1.timeMode && !(timer > Time.time))
		{
			die = true;
			if (!(timer > Time.time - 1))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		if (!(pauseTime > Time.time))
		{
			pauseTime = 0;
		}
		if (pauseTime == 0)
		{
			paused = false;
		}
		// A click at 3.0 opens a window to 3.3, and a second click before then pauses unless the
		// player is dead. A click after 3.3 finds the window already reset above and opens a new
		// one.
		if (Input.GetKeyDown("mouse 0"))
		{
			if (!paused && pauseTime == 0)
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
			// Time.time stops at timeScale 0, so pauseTime stays ahead of it and paused holds
			// until Resume clears pauseTime; the timed deadline waits as well.
			Time.timeScale = 0f;
		}
		if (!paused)
		{
			Time.timeScale = currentTimeScale;
		}
		foreach (Touch t in Input.touches)
		{
			if (!paused)
			{
			}
			if (guiTexture.HitTest(t.position))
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
		if (roulette == 76 && !L76.lSeventySix)
		{
			Application.LoadLevel("Level 76");
		}
		if (roulette == 77 && !L77.lSeventySeven)
		{
			Application.LoadLevel("Level 77");
		}
		if (roulette == 78 && !lSeventyEight)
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
		// Once this level is cleared, a new pick is drawn every frame, so a pick that lands on a
		// cleared level is replaced before the next check.
		if (lSeventyEight)
		{
			roulette = UnityEngine.Random.Range(61, 86);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelSeventyEight);
		// Endless loads a random build index from 2 to 86 directly rather than through Update.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 79");
		}
		if (!die && GUI.Button(new Rect(Screen.width - 36, Screen.height / 5, 48, 48), ninja))
		{
			lSeventyEight = true;
			roulette = UnityEngine.Random.Range(61, 86);
			paused = false;
			M1.hardDone++;
			// The saved "Level Complete" value is only raised: an untimed finish writes 5 over a
			// saved 3 but leaves a saved 6.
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
		if (paused)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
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
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
}
