/*
 * Runs one hidden-ninja level. The level picture fills the screen, and clicking a small fixed
 * ninja button marks the level done, increments M1.medDone and picks a random level number from 31
 * to 60. Update loads that pick once its static flag shows it unfinished. Update also runs the
 * 15-second countdown in timed mode and a double-click pause. OnGUI draws the endless and gauntlet
 * ninja at a random spot, the pause menu and the death overlay. State is shared through M1's
 * static mode flags and counters and through the other level classes' static done flags.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L59 : MonoBehaviour {
	public Texture levelFiftyNine;
	public Texture ninja;
	public GUISkin mySkin;
	
	/// <summary>
	/// 0 means nothing is picked yet. After the fixed ninja is clicked, this holds a level number
	/// from 31 to 60 for Update to load.
	/// </summary>
	public int roulette;
	
	/// <summary>
	/// Static, so the value survives scene loads. It turns true when this level's fixed ninja is
	/// clicked, which makes the other levels' roulettes skip Level 59 and starts the rerolling
	/// here.
	/// </summary>
	[NonSerialized]
	public static bool lFiftyNine = false;
	
	public bool paused = false;
	public float currentTimeScale;
	/// <summary>
	/// 0 when idle. After a first click it holds a deadline 0.3 s ahead, and a second click before
	/// that deadline pauses.
	/// </summary>
	public float pauseTime;
	
	public Texture bamboo;
	
	/// <summary>
	/// Deadline set 15 s after Start; it is read only in timed mode.
	/// </summary>
	public float timer;
	
	public bool die;
	public Texture dead;
	
	public GUISkin swordSkin;
	
	/// <summary>
	/// Boxed Rect assigned in Start only in gauntlet or endless mode.
	/// </summary>
	public System.Object randRect;
	
	public void Start () {
		roulette = 0;
		timer = Time.time + 15;
		die = false;
		// Integer Random.Range excludes its upper bound, so the 48-pixel button stays on screen:
		// with a width of 800, x is at most 750, giving a right edge of 798.
		if ((M1.gauntlet == true) || (M1.endless == true))
			randRect = new Rect(Random.Range(0, (Screen.width-49)), Random.Range(0, (Screen.height-49)), 48, 48);
	}
	
	public void Update () {
		if (M1.timeMode == true) {
			// At the deadline, die blocks the buttons and pausing and shows the dead overlay. One
			// second later the menu loads: with timer 20, that happens at Time.time 21.
			if (timer <= Time.time) {
				die = true;
				if (timer <= (Time.time-1)) {
					Application.LoadLevel("Menu 1");
				}
			}
		}
		
		// Clears an expired click window so that the next click opens a fresh one.
		if (pauseTime <= Time.time)
			pauseTime = 0;
		
		if (pauseTime == 0)
			paused = false;
		// The first click opens the 0.3 s window and the second sets paused unless die is set.
		// With timeScale 0, Time.time stops, so pauseTime stays ahead of it and is not cleared
		// until Resume.
		if (Input.GetKeyDown("mouse 0")) {
			if ((!paused) && (pauseTime == 0))
				pauseTime = Time.time + 0.3f;
			else if ((!paused) && (pauseTime >= Time.time))
				paused = !die;
		}
		
		currentTimeScale = 1.0f;
		if (paused)
			Time.timeScale = 0.0f;
		if (!paused)
			Time.timeScale = currentTimeScale;
		
		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)) {
			}
		}
		
		// Each branch loads the picked level only while its static done flag is false. A finished
		// level falls through to the reroll below.
		if ((roulette == 31) && (L31.lThirtyOne == false))
			Application.LoadLevel("Level 31");
		if ((roulette == 32) && (L32.lThirtyTwo == false))
			Application.LoadLevel("Level 32");
		if ((roulette == 33) && (L33.lThirtyThree == false))
			Application.LoadLevel("Level 33");
		if ((roulette == 34) && (L34.lThirtyFour == false))
			Application.LoadLevel("Level 34");
		if ((roulette == 35) && (L35.lThirtyFive == false))
			Application.LoadLevel("Level 35");
		if ((roulette == 36) && (L36.lThirtySix == false))
			Application.LoadLevel("Level 36");
		if ((roulette == 37) && (L37.lThirtySeven == false))
			Application.LoadLevel("Level 37");
		if ((roulette == 38) && (L38.lThirtyEight == false))
			Application.LoadLevel("Level 38");
		if ((roulette == 39) && (L39.lThirtyNine == false))
			Application.LoadLevel("Level 39");
		if ((roulette == 40) && (L40.lForty == false))
			Application.LoadLevel("Level 40");
		if ((roulette == 41) && (L41.lFortyOne == false))
			Application.LoadLevel("Level 41");
		if ((roulette == 42) && (L42.lFortyTwo == false))
			Application.LoadLevel("Level 42");
		if ((roulette == 43) && (L43.lFortyThree == false))
			Application.LoadLevel("Level 43");
		if ((roulette == 44) && (L44.lFortyFour == false))
			Application.LoadLevel("Level 44");
		if ((roulette == 45) && (L45.lFortyFive == false))
			Application.LoadLevel("Level 45");
		if ((roulette == 46) && (L46.lFortySix == false))
			Application.LoadLevel("Level 46");
		if ((roulette == 47) && (L47.lFortySeven == false))
			Application.LoadLevel("Level 47");
		if ((roulette == 48) && (L48.lFortyEight == false))
			Application.LoadLevel("Level 48");
		if ((roulette == 49) && (L49.lFortyNine == false))
			Application.LoadLevel("Level 49");
		if ((roulette == 50) && (L50.lFifty == false))
			Application.LoadLevel("Level 50");
		if ((roulette == 51) && (L51.lFiftyOne == false))
			Application.LoadLevel("Level 51");
		if ((roulette == 52) && (L52.lFiftyTwo == false))
			Application.LoadLevel("Level 52");
		if ((roulette == 53) && (L53.lFiftyThree == false))
			Application.LoadLevel("Level 53");
		if ((roulette == 54) && (L54.lFiftyFour == false))
			Application.LoadLevel("Level 54");
		if ((roulette == 55) && (L55.lFiftyFive == false))
			Application.LoadLevel("Level 55");
		if ((roulette == 56) && (L56.lFiftySix == false))
			Application.LoadLevel("Level 56");
		if ((roulette == 57) && (L57.lFiftySeven == false))
			Application.LoadLevel("Level 57");
		if ((roulette == 58) && (L58.lFiftyEight == false))
			Application.LoadLevel("Level 58");
		if ((roulette == 59) && (lFiftyNine == false))
			Application.LoadLevel("Level 59");
		if ((roulette == 60) && (L60.lSixty == false))
			Application.LoadLevel("Level 60");
		
		// Once this level is done, roulette is redrawn every frame until it hits an unfinished
		// level from 31 to 60. While all 30 flags are true, no level loads here.
		if (lFiftyNine == true)
			roulette = Random.Range(31, 61);
	}
	
	public void OnGUI () {
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelFiftyNine);
		
		// The mode flag is tested first, so the unboxing cast only runs in endless mode, where
		// Start assigned randRect. The next scene is a random build index from 2 to 86.
		if ((M1.endless == true) && (!die && GUI.Button((Rect)randRect, ninja))) {
			M1.score++;
			
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		
		// In gauntlet mode the random ninja goes straight to Level 60, bypassing the roulette.
		if ((M1.gauntlet == true) && (!die && GUI.Button((Rect)randRect, ninja)))
			Application.LoadLevel("Level 60");
		
		// Dividing by 1.04f puts the ninja near the right edge: a width of 1040 gives x = 1000.
		// The y of -12 leaves it partly above the top.
		if (!die && GUI.Button(new Rect((Screen.width/1.04f), -12, 48, 48), ninja)) {
			paused = false;
			
			lFiftyNine = true;
			
			roulette = Random.Range(31, 61);
			print(roulette);
			
			// Timed mode needs 30 done levels, otherwise 14. The stored pref is only ever raised,
			// to 4 or 3.
			M1.medDone++;
			
			if ((M1.timeMode == true) && (M1.medDone >= 30)) {
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4)
					PlayerPrefs.SetInt("Level Complete", 4);
				Application.LoadLevel("Menu 1");
			}
			else if ((M1.timeMode == false) && (M1.medDone >= 14)) {
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 3)
					PlayerPrefs.SetInt("Level Complete", 3);
				Application.LoadLevel("Menu 1");
			}
		}
		
		// The pause overlay uses swordSkin. Resume clears both paused and pauseTime so that the
		// next Update does not pause again.
		if (paused) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width/2-256, Screen.height/2-48, 512, 48), "Resume")) {
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0f;
				new WaitForSeconds(0.5f);
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width/2-256, Screen.height/2+48, 512, 48), "Main Menu")) {
				Application.LoadLevel("Menu 1");
			}
		}
		else if (!paused)
			GUI.skin = mySkin;
		
		// Drawn last, so the dead picture covers everything during the second before the menu
		// loads.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
