/*
 * One medium-level scene. It draws a full-screen picture with a 48-pixel ninja button at the left
 * edge. Clicking that button sets the static lFiftyTwo flag, adds to the shared M1.medDone count
 * and rolls roulette. Update then loads the rolled level from 31 to 60 if that level's flag is
 * still false, and it rerolls every frame once lFiftyTwo is set. Endless and gauntlet modes add a
 * second button at a random spot. Timed mode ends the scene after 15 seconds, and a quick double
 * click pauses the game by setting Time.timeScale to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class L52 : MonoBehaviour
{
	public Texture levelFiftyTwo;

	public Texture ninja;

	public GUISkin mySkin;

	/// <summary>
	/// Start sets this to 0, which no check matches. A value from 31 to 60 makes the next Update
	/// load that level if its flag is false.
	/// </summary>
	public int roulette;

	[NonSerialized]
	public static bool lFiftyTwo;

	public bool paused;

	public float currentTimeScale;

	/// <summary>
	/// Deadline of the double-click window, or 0 when no first click is waiting.
	/// </summary>
	public float pauseTime;

	public Texture bamboo;

	public float timer;

	public bool die;

	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// Holds a boxed Rect that is set only in gauntlet or endless mode. OnGUI checks those modes
	/// before unboxing it, so outside them it stays null and is never read.
	/// </summary>
	public object randRect;

	public virtual void Start()
	{
		roulette = 0;
		// 15 seconds till lives are off
		timer = Time.time + 15;
		die = false;
		// The int form of Range excludes its upper bound, so x is at most Screen.width - 50 and
		// the button fits on screen.
		if (M1.gauntlet || M1.endless) randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
	}

	public virtual void Update()
	{
		// In timed mode the dead overlay appears at 15 seconds, and the menu loads one second
		// later.
		if (M1.timeMode && timer <= Time.time)
		{
			die = true;
			if (timer <= Time.time - 1) Application.LoadLevel("Menu 1");
		}
		// Time.time stops advancing while timeScale is 0. A paused pauseTime therefore never
		// expires, and the pause lasts until Resume resets it.
		if (pauseTime <= Time.time) pauseTime = 0;
		if (pauseTime == 0) paused = false;
		// A first click starts a 0.3-second window, and a second click within it pauses unless the
		// player is dead.
		if (Input.GetKeyDown("mouse 0")){
			if (!paused && pauseTime == 0) pauseTime = Time.time + 0.3f;
			else if (!paused && pauseTime >= Time.time) paused = !die;
		}
		currentTimeScale = 1;
		if (paused) Time.timeScale = 0;
		if (!paused) Time.timeScale = currentTimeScale;
		foreach (Touch touch in Input.touches)
		{
			if (!paused)
			{
			}
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// Example: roulette 58 with L58.lFiftyEight false loads Level 58. If that flag is true
		// nothing loads, and the reroll below tries again next frame.
		if (roulette == 31 && !L31.lThirtyOne) Application.LoadLevel("Level 31");
		if (roulette == 32 && !L32.lThirtyTwo) Application.LoadLevel("Level 32");
		if (roulette == 33 && !L33.lThirtyThree) Application.LoadLevel("Level 33");
		if (roulette == 34 && !L34.lThirtyFour) Application.LoadLevel("Level 34");
		if (roulette == 35 && !L35.lThirtyFive) Application.LoadLevel("Level 35");
		if (roulette == 36 && !L36.lThirtySix) Application.LoadLevel("Level 36");
		if (roulette == 37 && !L37.lThirtySeven) Application.LoadLevel("Level 37");
		if (roulette == 38 && !L38.lThirtyEight) Application.LoadLevel("Level 38");
		if (roulette == 39 && !L39.lThirtyNine) Application.LoadLevel("Level 39");
		if (roulette == 40 && !L40.lForty) Application.LoadLevel("Level 40");
		if (roulette == 41 && !L41.lFortyOne) Application.LoadLevel("Level 41");
		if (roulette == 42 && !L42.lFortyTwo) Application.LoadLevel("Level 42");
		if (roulette == 43 && !L43.lFortyThree) Application.LoadLevel("Level 43");
		if (roulette == 44 && !L44.lFortyFour) Application.LoadLevel("Level 44");
		if (roulette == 45 && !L45.lFortyFive) Application.LoadLevel("Level 45");
		if (roulette == 46 && !L46.lFortySix) Application.LoadLevel("Level 46");
		if (roulette == 47 && !L47.lFortySeven) Application.LoadLevel("Level 47");
		if (roulette == 48 && !L48.lFortyEight) Application.LoadLevel("Level 48");
		if (roulette == 49 && !L49.lFortyNine) Application.LoadLevel("Level 49");
		if (roulette == 50 && !L50.lFifty) Application.LoadLevel("Level 50");
		if (roulette == 51 && !L51.lFiftyOne) Application.LoadLevel("Level 51");
		if (roulette == 52 && !lFiftyTwo) Application.LoadLevel("Level 52");
		if (roulette == 53 && !L53.lFiftyThree) Application.LoadLevel("Level 53");
		if (roulette == 54 && !L54.lFiftyFour) Application.LoadLevel("Level 54");
		if (roulette == 55 && !L55.lFiftyFive) Application.LoadLevel("Level 55");
		if (roulette == 56 && !L56.lFiftySix) Application.LoadLevel("Level 56");
		if (roulette == 57 && !L57.lFiftySeven) Application.LoadLevel("Level 57");
		if (roulette == 58 && !L58.lFiftyEight) Application.LoadLevel("Level 58");
		if (roulette == 59 && !L59.lFiftyNine) Application.LoadLevel("Level 59");
		if (roulette == 60 && !L60.lSixty) Application.LoadLevel("Level 60");
		// A roll of 52 changes nothing, because lFiftyTwo is already true.
		if (lFiftyTwo) roulette = UnityEngine.Random.Range(31, 61);
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelFiftyTwo);
		// random rat
		if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score++;
			// The int form of Range gives a build index from 2 to 86.
			roulette = UnityEngine.Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// random rat and change level for gauntlet
		if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja)) Application.LoadLevel("Level 53");
		// next level rat
		if (!die && GUI.Button(new Rect(-16, Screen.height / 2.2f, 48, 48), ninja))
		{
			paused = false;
			lFiftyTwo = true;
			// Range(31, 61) yields 31 to 60, and Update acts on the value next frame.
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			// keep track of how many medium levels these are, and stop it after 15 or 30
			M1.medDone++;
			if (M1.timeMode && M1.medDone >= 30)
			{
				// 4 = both unlocked
				M1.medTimed = true;
				// This only raises the saved progress, so a higher stored value stays.
				if (PlayerPrefs.GetInt("Level Complete") < 4) PlayerPrefs.SetInt("Level Complete", 4);
				Application.LoadLevel("Menu 1");
			}
			else if (!M1.timeMode && M1.medDone >= 14)
			{
				// 3 = second level unlocked for normal
				M1.medTimed = true;
				// For example, a 4 already saved from timed mode stays 4 here.
				if (PlayerPrefs.GetInt("Level Complete") < 3) PlayerPrefs.SetInt("Level Complete", 3);
				Application.LoadLevel("Menu 1");
			}
		}
		// pause menu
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
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")) Application.LoadLevel("Menu 1");
		}
		else if (!paused) GUI.skin = mySkin;
		// Drawn last, so it covers the buttons and the pause menu. The !die checks already keep
		// the buttons from responding.
		if (die) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
