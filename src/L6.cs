/*
 * Runs one hidden-ninja level from the 1–30 group. Clicking the fixed ninja marks Level 6 done,
 * increments M1.easyDone and picks a random level from 1 to 30, which Update loads once that
 * level's static flag shows it unfinished. Update also handles the timed-mode countdown, the
 * double-click pause and the time scale. OnGUI draws the endless and gauntlet ninja, the pause
 * menu and the death overlay. M1's static flags and counters, plus the level classes' static done
 * flags, carry the state between scenes.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L6 : MonoBehaviour {
	public Texture levelSix;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	
	/// <summary>
	/// Stays 0 until the fixed ninja is clicked, then holds a level from 1 to 30 for Update.
	/// </summary>
	public int roulette;
	
	/// <summary>
	/// Static, so it persists across scene loads. Once true, the other levels' roulettes skip Level
	/// 6 and this one keeps rerolling.
	/// </summary>
	[NonSerialized]
	public static bool lSix = false;
	
	public bool paused = false;
	public float currentTimeScale;
	/// <summary>
	/// Either 0 or a deadline 0.3 s past the first click; a second click before the deadline
	/// pauses.
	/// </summary>
	public float pauseTime;
	
	public Texture bamboo;
	
	public float timer;
	
	public bool die;
	public Texture dead;
	
	/// <summary>
	/// Boxed Rect, set in Start only in gauntlet or endless mode, and cast back in OnGUI only after
	/// the matching mode flag is checked.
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
			// The first second past the deadline shows the dead overlay and blocks input. After
			// that the menu loads: with timer 15, die is set at 15 and the menu loads at 16.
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
		// Two clicks within 0.3 s pause the level. Because the paused time scale freezes
		// Time.time, the deadline never expires on its own and only Resume clears it.
		if (Input.GetKeyDown("mouse 0")) {
			if ((!paused) && (pauseTime == 0))
				pauseTime = Time.time + 0.3f;
			else if ((!paused) && (pauseTime >= Time.time))
				paused = !die;
		}
		
		// The running scale is always 1, and pausing swaps it for 0.
		currentTimeScale = 1.0f;
		if (paused)
			Time.timeScale = 0.0f;
		if (!paused)
			Time.timeScale = currentTimeScale;
		
		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)) {
			}
		}
		
		// A match loads its level only while that level's static flag is false. Otherwise nothing
		// loads, and the reroll below draws again.
		if ((roulette == 1) && (L1.lOne == false))
			Application.LoadLevel("Level 1");
		if ((roulette == 2) && (L2.lTwo == false))
			Application.LoadLevel("Level 2");
		if ((roulette == 3) && (L3.lThree == false))
			Application.LoadLevel("Level 3");
		if ((roulette == 4) && (L4.lFour == false))
			Application.LoadLevel("Level 4");
		if ((roulette == 5) && (L5.lFive == false))
			Application.LoadLevel("Level 5");
		if ((roulette == 6) && (lSix == false))
			Application.LoadLevel("Level 6");
		if ((roulette == 7) && (L7.lSeven == false))
			Application.LoadLevel("Level 7");
		if ((roulette == 8) && (L8.lEight == false))
			Application.LoadLevel("Level 8");
		if ((roulette == 9) && (L9.lNine == false))
			Application.LoadLevel("Level 9");
		if ((roulette == 10) && (L10.lTen == false))
			Application.LoadLevel("Level 10");
		if ((roulette == 11) && (L11.lEleven == false))
			Application.LoadLevel("Level 11");
		if ((roulette == 12) && (L12.lTwelve == false))
			Application.LoadLevel("Level 12");
		if ((roulette == 13) && (L13.lThirteen == false))
			Application.LoadLevel("Level 13");
		if ((roulette == 14) && (L14.lFourteen == false))
			Application.LoadLevel("Level 14");
		if ((roulette == 15) && (L15.lFifteen == false))
			Application.LoadLevel("Level 15");
		if ((roulette == 16) && (L16.lSixteen == false))
			Application.LoadLevel("Level 16");
		if ((roulette == 17) && (L17.lSeventeen == false))
			Application.LoadLevel("Level 17");
		if ((roulette == 18) && (L18.lEighteen == false))
			Application.LoadLevel("Level 18");
		if ((roulette == 19) && (L19.lNineteen == false))
			Application.LoadLevel("Level 19");
		if ((roulette == 20) && (L20.lTwenty == false))
			Application.LoadLevel("Level 20");
		if ((roulette == 21) && (L21.lTwentyOne == false))
			Application.LoadLevel("Level 21");
		if ((roulette == 22) && (L22.lTwentyTwo == false))
			Application.LoadLevel("Level 22");
		if ((roulette == 23) && (L23.lTwentyThree == false))
			Application.LoadLevel("Level 23");
		if ((roulette == 24) && (L24.lTwentyFour == false))
			Application.LoadLevel("Level 24");
		if ((roulette == 25) && (L25.lTwentyFive == false))
			Application.LoadLevel("Level 25");
		if ((roulette == 26) && (L26.lTwentySix == false))
			Application.LoadLevel("Level 26");
		if ((roulette == 27) && (L27.lTwentySeven == false))
			Application.LoadLevel("Level 27");
		if ((roulette == 28) && (L28.lTwentyEight == false))
			Application.LoadLevel("Level 28");
		if ((roulette == 29) && (L29.lTwentyNine == false))
			Application.LoadLevel("Level 29");
		if ((roulette == 30) && (L30.lThirty == false))
			Application.LoadLevel("Level 30");
		
		// Redraws every frame after this level is done, so a finished pick is replaced on the next
		// frame. If all 30 levels are done, nothing loads here.
		if (lSix == true)
			roulette = Random.Range(1, 31);
	}
	
	public void OnGUI () {
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelSix);
		
		// Endless mode scores a point and jumps to a random build index from 2 to 86. Checking
		// M1.endless first keeps the unboxing cast from running when randRect was never set.
		if ((M1.endless == true) && (!die && GUI.Button((Rect)randRect, ninja))) {
			M1.score++;
			
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		
		// The gauntlet ninja leads straight to Level 7.
		if ((M1.gauntlet == true) && (!die && GUI.Button((Rect)randRect, ninja)))
			Application.LoadLevel("Level 7");
		
		// Screen.width/25 is integer division and Screen.height/1.26f is float division: with a
		// width of 1000 and a height of 1260, the button sits at (28, 988).
		if (!die && GUI.Button(new Rect((Screen.width/25)-12, ((Screen.height/1.26f)-12), 48, 48), ninja)) {
			
			lSix = true;
			
			roulette = Random.Range(1, 31);
			print(roulette);
			
			// Timed mode finishes after 30 done levels, otherwise after 14. The pref is raised to
			// 2 or 1, never lowered.
			M1.easyDone++;
			
			if ((M1.timeMode == true) && (M1.easyDone >= 30)) {
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 2)
					PlayerPrefs.SetInt("Level Complete", 2);
				Application.LoadLevel("Menu 1");
			}
			else if ((M1.timeMode == false) && (M1.easyDone >= 14)) {
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 1)
					PlayerPrefs.SetInt("Level Complete", 1);
				Application.LoadLevel("Menu 1");
			}
		}
		
		// The pause overlay switches to swordSkin for its two buttons, and mySkin is restored when
		// the level is not paused.
		if (paused) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width/2-256, Screen.height/2-48, 512, 48), "Resume")) {
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width/2-256, Screen.height/2+48, 512, 48), "Main Menu")) {
				Application.LoadLevel("Menu 1");
			}
		}
		else if (!paused)
			GUI.skin = mySkin;
		
		// Drawn last, so the death picture covers the level and its buttons.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
