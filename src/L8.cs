/*
 * Hidden-object level from the 1 to 30 group. Clicking its fixed ninja button sets the static
 * lEight flag, adds to M1.easyDone and stores a random pick from 1 to 30 in roulette for Update to
 * load. Update loads the picked level only while that level's flag is unset. Once lEight is set,
 * Update redraws the pick every frame until it lands on an uncleared level. Timed mode gives
 * fifteen seconds, a double click within 0.3 seconds pauses, and gauntlet or endless mode adds a
 * second ninja at a random spot.
 */
using System;
using UnityEngine;

[Serializable]
public class L8 : MonoBehaviour
{
	public Texture levelEight;

	public Texture ninja;

	public GUISkin mySkin;

	public GUISkin swordSkin;

	public int roulette;

	[NonSerialized]
	public static bool lEight;

	public bool paused;

	public float currentTimeScale;

	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	/// <summary>
	/// Boxed Rect; it is null unless Start ran in gauntlet or endless mode, which is also the only
	/// case in which OnGUI unboxes it.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// Fifteen seconds here: a start at Time.time 10 sets die at 25 and returns to "Menu 1" at
		// 26.
		timer = Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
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
		if (Input.GetKeyDown("mouse 0"))
		{
			// Two clicks within 0.3 seconds pause: the first sets pauseTime, and the second finds
			// it not yet passed. Once paused, timeScale 0 freezes Time.time, so the window never
			// expires and paused lasts until Resume zeroes pauseTime.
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
		// roulette is 0 from Start and matches no branch, so nothing loads until the ninja is
		// clicked.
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
		if (roulette == 4 && !L4.lFour)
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
		if (roulette == 8 && !lEight)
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
		// Range(1, 31) gives 1..30; a pick on a cleared level is redrawn here and checked again
		// next frame.
		if (lEight)
		{
			roulette = UnityEngine.Random.Range(1, 31);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelEight);
		// Endless loads a random build index from 2 to 86 directly rather than through Update.
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 9");
		}
		// A y of -12 puts the button's top 12 pixels off screen; with width 900, x is 900 / 4.5 -
		// 12 = 188.
		if (!die && GUI.Button(new Rect(Screen.width / 4.5f - 12, -12, 48, 48), ninja))
		{
			lEight = true;
			roulette = UnityEngine.Random.Range(1, 31);
			print(roulette);
			M1.easyDone++;
			// Timed play needs 30 easy clears and untimed play 14. "Level Complete" is only
			// raised, to at least 2 or 1, so a higher saved value survives.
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
		// Drawn after everything else, so the dead picture hides the level for its final second.
		if (die)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
}
