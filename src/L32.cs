/*
 * Runs a level scene that matches L31 in almost every way, but its own ninja button is fixed at
 * the screen's top-left corner and its completion flag is the static lThirtyTwo. A hit on that
 * button sets the flag, counts toward M1.medDone and draws roulette from 31 to 60. Update then
 * keeps loading or redrawing until it reaches a level in that range whose flag is still false. The
 * gauntlet button leads on to "Level 33", and the endless button loads a random build index. A
 * 15-second time-mode countdown and a double-click pause that stops Time.timeScale run alongside.
 */
using UnityEngine;
using System;

[Serializable]
public class L32 : MonoBehaviour
{
	public Texture levelThirtyTwo;
	public Texture ninja;
	public GUISkin mySkin, swordSkin;
	/// <summary>
	/// It stays 0 from Start until a hit, so the level checks in Update have nothing to match
	/// before then.
	/// </summary>
	public int roulette;
	/// <summary>
	/// The static flag persists across scene loads; once it is set, every shown roulette check
	/// skips Level 32.
	/// </summary>
	[NonSerialized]
	public static bool lThirtyTwo;
	public bool paused;
	/// <summary>
	/// currentTimeScale is reset to 1 on every Update, and pauseTime is either 0 or the end of the
	/// double-click window.
	/// </summary>
	public float currentTimeScale, pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	/// <summary>
	/// This is a Rect stored as object and unboxed in OnGUI only when gauntlet or endless is on,
	/// the same flags under which Start assigns it.
	/// </summary>
	public object randRect;
	public void Start()
	{
		roulette = 0;
		// The deadline is 15 seconds of scaled time from scene start; it stops advancing while
		// timeScale is 0.
		timer = Time.time + 15;	
		die = false;
		if (M1.gauntlet == true || M1.endless == true)
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
	}
	public void Update()
	{
		if (M1.timeMode == true)
		{
			if (timer <= Time.time)
			{	
				die = true;
				// die is set at once so OnGUI hides the buttons and shows the dead texture; the
				// return to the menu waits one more second of game time.
				if (timer <= Time.time - 1)
					Application.LoadLevel("Menu 1");
			}
		}
		if (pauseTime <= Time.time)
			pauseTime = 0;
		if (pauseTime == 0)
			paused = false;
		// Pausing takes two clicks within 0.3 seconds: for example, a click at 8.0 sets pauseTime
		// to 8.3, and one at 8.25 sets paused. Once paused, frozen time keeps pauseTime ahead of
		// Time.time, so only Resume ends the pause.
		if (Input.GetMouseButtonDown(0))
		{	
			if (paused == false && pauseTime == 0)
				pauseTime = Time.time + .3F;
			else if ((paused == false) && (pauseTime >= Time.time))
				paused = !die;
		}
		currentTimeScale = 1.0F;
		if (paused == true)
			Time.timeScale = 0.0F;
		if (paused == false)
			Time.timeScale = currentTimeScale;
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		if (roulette == 31 && L31.lThirtyOne == false)
			Application.LoadLevel("Level 31");
		// After a hit, lThirtyTwo is true, so a draw of 32 never reloads this scene.
		if (roulette == 32 && lThirtyTwo == false)
			Application.LoadLevel("Level 32");
		if (roulette == 33 && L33.lThirtyThree == false)
			Application.LoadLevel("Level 33");
		if (roulette == 34 && L34.lThirtyFour == false)
			Application.LoadLevel("Level 34");
		if (roulette == 35 && L35.lThirtyFive == false)
			Application.LoadLevel("Level 35");
		if (roulette == 36 && L36.lThirtySix == false)
			Application.LoadLevel("Level 36");
		if (roulette == 37 && L37.lThirtySeven == false)
			Application.LoadLevel("Level 37");
		if (roulette == 38 && L38.lThirtyEight == false)
			Application.LoadLevel("Level 38");
		if (roulette == 39 && L39.lThirtyNine == false)
			Application.LoadLevel("Level 39");
		if (roulette == 40 && L40.lForty == false)
			Application.LoadLevel("Level 40");
		if (roulette == 41 && L41.lFortyOne == false)
			Application.LoadLevel("Level 41");
		if (roulette == 42 && L42.lFortyTwo == false)
			Application.LoadLevel("Level 42");
		if (roulette == 43 &&  L43.lFortyThree == false)
			Application.LoadLevel("Level 43");
		if (roulette == 44 && L44.lFortyFour == false)
			Application.LoadLevel("Level 44");
		if (roulette == 45 && L45.lFortyFive == false)
			Application.LoadLevel("Level 45");
		if (roulette == 46 && L46.lFortySix == false)
			Application.LoadLevel("Level 46");
		if (roulette == 47 && L47.lFortySeven == false)
			Application.LoadLevel("Level 47");
		if (roulette == 48 && L48.lFortyEight == false)
			Application.LoadLevel("Level 48");
		if (roulette == 49 && L49.lFortyNine == false)
			Application.LoadLevel("Level 49");
		if (roulette == 50 && L50.lFifty == false)
			Application.LoadLevel("Level 50");
		if (roulette == 51 && L51.lFiftyOne == false)
			Application.LoadLevel("Level 51");
		if (roulette == 52 && L52.lFiftyTwo == false)
			Application.LoadLevel("Level 52");
		if (roulette == 53 && L53.lFiftyThree == false)
			Application.LoadLevel("Level 53");
		if (roulette == 54 && L54.lFiftyFour == false)
			Application.LoadLevel("Level 54");
		if (roulette == 55 && L55.lFiftyFive == false)
			Application.LoadLevel("Level 55");
		if (roulette == 56 && L56.lFiftySix == false)
			Application.LoadLevel("Level 56");
		if (roulette == 57 && L57.lFiftySeven == false)
			Application.LoadLevel("Level 57");
		if (roulette == 58 && L58.lFiftyEight == false)
			Application.LoadLevel("Level 58");
		if (roulette == 59 && L59.lFiftyNine == false)
			Application.LoadLevel("Level 59");
		if (roulette == 60 && L60.lSixty == false)
			Application.LoadLevel("Level 60");
		// Redrawing every frame lets the checks above retry until an unfinished level from 31 to
		// 60 comes up.
		if (lThirtyTwo == true)
			roulette = UnityEngine.Random.Range(31, 61);
	}
	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelThirtyTwo);
		if (M1.endless == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
			{
				M1.score += 1;
				// The exclusive upper bound gives build indices 2 through 86.
				roulette = UnityEngine.Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
				Application.LoadLevel ("Level 33");
		}
		// This fixed 48x48 button sits at the origin and does not scale with screen size.
		if (!die && GUI.Button(new Rect(0, 0, 48, 48), ninja))
		{
			paused = false;
			lThirtyTwo = true;
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			M1.medDone += 1;
			// Reaching 30 hits in time mode, or 14 without it, ends the run; PlayerPrefs "Level
			// Complete" is raised to 4 or 3 only when it is lower.
			if (M1.timeMode == true && M1.medDone >= 30)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4)
					PlayerPrefs.SetInt("Level Complete", 4);
				Application.LoadLevel("Menu 1");
			}
			else if (M1.timeMode == false && M1.medDone >= 14)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 3)
					PlayerPrefs.SetInt("Level Complete", 3);
				Application.LoadLevel("Menu 1");
			}
		}
		// The bamboo overlay and swordSkin buttons come after the ninja buttons in OnGUI, so they
		// draw on top.
		if (paused == true)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(.5F);
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu"))
				Application.LoadLevel("Menu 1");
		}
		else if (paused == false)
			GUI.skin = mySkin;
		// Drawing the dead texture last puts it above every other element.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
