/*
 * Runs one hidden-ninja level in the 31–60 group. Clicking the fixed ninja sets Level 60's static
 * done flag, increments M1.medDone and draws a level from 31 to 60. Update loads the drawn level
 * once that level's flag shows it unfinished, otherwise it redraws every frame. Update also
 * manages the timed-mode countdown, the double-click pause and the time scale. OnGUI adds the
 * endless and gauntlet ninja at a random spot, the pause menu and the death overlay, sharing state
 * through M1's static fields.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L60 : MonoBehaviour {
	public Texture levelSixty;
	public Texture ninja;
	public GUISkin mySkin;
	/// <summary>
	/// 0 until the fixed ninja is clicked, then a level number from 31 to 60 that Update tries to
	/// load.
	/// </summary>
	public int roulette;
	
	/// <summary>
	/// Static, so it persists between scenes. Once true, the other levels stop picking Level 60 and
	/// this roulette starts rerolling.
	/// </summary>
	[NonSerialized]
	public static bool lSixty = false;
	
	public bool paused = false;
	public float currentTimeScale;
	/// <summary>
	/// 0 when no click is pending, otherwise the moment 0.3 s after a first click, before which a
	/// second click pauses.
	/// </summary>
	public float pauseTime;
	
	public Texture bamboo;
	
	/// <summary>
	/// Countdown deadline, 15 s after Start, checked only in timed mode.
	/// </summary>
	public float timer;
	
	public bool die;
	public Texture dead;
	
	public GUISkin swordSkin;
	
	/// <summary>
	/// Boxed Rect for the random ninja, assigned in Start only when gauntlet or endless mode is on.
	/// </summary>
	public System.Object randRect;
	
	public void Start () {
		roulette = 0;
		timer = Time.time + 15;
		die = false;
		if ((M1.gauntlet == true) || (M1.endless == true))
			randRect = new Rect(Random.Range(0, (Screen.width-49)), Random.Range(0, (Screen.height-49)), 48, 48);
	}
	
	public void Update () {
		if (M1.timeMode == true) {
			// At the deadline, die disables the buttons and pausing and shows the dead picture.
			// One second later, for example a timer of 30 at Time.time 31, the menu loads.
			if (timer <= Time.time) {
				die = true;
				if (timer <= (Time.time-1)) {
					Application.LoadLevel("Menu 1");
				}
			}
		}
		
		if (pauseTime <= Time.time)
			pauseTime = 0;
		
		if (pauseTime == 0)
			paused = false;
		// A single click only opens the 0.3 s window and a second click inside it pauses. Since a
		// zero time scale freezes Time.time, that window stays open until Resume resets it.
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
		
		// Loads the pick only while that level's static flag is false, so finished levels are
		// never replayed through the roulette.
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
		if ((roulette == 59) && (L59.lFiftyNine == false))
			Application.LoadLevel("Level 59");
		if ((roulette == 60) && (lSixty == false))
			Application.LoadLevel("Level 60");
		
		// After completion, roulette is redrawn every frame until it lands on an unfinished level.
		// If all levels from 31 to 60 are done, no load happens here.
		if (lSixty == true)
			roulette = Random.Range(31, 61);
	}
	
	public void OnGUI () {
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelSixty);
		
		// The mode flag comes first, so randRect is unboxed only in endless mode, where Start set
		// it. A click adds a point and loads build index 2 to 86.
		if ((M1.endless == true) && (!die && GUI.Button((Rect)randRect, ninja))) {
			M1.score++;
			
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		
		// In gauntlet mode the random ninja goes straight to Level 61.
		if ((M1.gauntlet == true) && (!die && GUI.Button((Rect)randRect, ninja)))
			Application.LoadLevel("Level 61");
		
		// With a width of 1070 and a height of 1220, the fixed ninja sits at (1000, 1000), near
		// the bottom-right corner.
		if (!die && GUI.Button(new Rect((Screen.width/1.07f), (Screen.height/1.22f), 48, 48), ninja)) {
			paused = false;
			
			lSixty = true;
			
			roulette = Random.Range(31, 61);
			print(roulette);
			
			// Finishes the set at 30 done levels in timed mode or 14 otherwise, raising the pref
			// to 4 or 3 without ever lowering it.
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
		
		// Resume clears both paused and pauseTime; without resetting pauseTime, the frozen
		// deadline would keep the next click from starting a fresh window.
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
		
		// Drawn after everything else, so the dead picture covers the level during its final
		// second.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
