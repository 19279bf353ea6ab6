/*
 * Runs one level scene of a find-the-ninja game, driven by static mode flags and counters on M1.
 * Clicking the fixed ninja button sets this level's static flag, adds a find, and either returns
 * to the menu at the goal or rolls a level number. Update then loads the rolled level if it is
 * between 31 and 60 and not yet done, rerolling otherwise. In time mode a 15-second countdown ends
 * the level with a dead overlay. A double click within 0.3 seconds freezes time and shows a Resume
 * and Main Menu overlay.
 */
using UnityEngine;

[System.Serializable]
public class L38 : MonoBehaviour {
	
	public Texture levelThirtyEight;
	public Texture ninja;
	public GUISkin mySkin;

	public int roulette = 0;
	
	/// <summary>
	/// This lives across scene loads; L37, L39 and this script test it before loading this level.
	/// </summary>
	public static bool lThirtyEight = false;

	public bool paused;

	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;


	public float timer;
	public bool die;
	public Texture dead;

	public GUISkin swordSkin;

	/// <summary>
	/// This holds a boxed Rect, or null outside gauntlet and endless mode; the casts in OnGUI are
	/// reached only when endless or gauntlet is set.
	/// </summary>
	public object randRect;
	
	// Use this for initialization
	void Start () {
		roulette = 0;
		timer = Time.time + 15;
		die = false;
		// Integer Random.Range excludes its max, so a 48-pixel button always fits on screen: 800
		// by 480 gives x from 0 to 750 and y from 0 to 430.
		if(M1.gauntlet || M1.endless) randRect = new Rect(Random.Range(0, (Screen.width - 49)), Random.Range(0, (Screen.height - 49)), 48, 48);
	}
	
	// Update is called once per frame
	void Update () {
		if(M1.timeMode){
			if(timer <= Time.time){
				// die hides every ninja button and draws the dead texture, and the menu follows
				// one second later.
				die = true;
				if(timer <= Time.time - 1){
					Application.LoadLevel("Menu 1");
				}
			}
		}
		// This expires the double-click window. Because Time.time stops at timeScale zero, an
		// active pause keeps pauseTime in the future and stays on.
		if(pauseTime <= Time.time) pauseTime = 0;
		if(pauseTime == 0) paused = false;
		if(Input.GetKeyDown("mouse 0")){
			//pausing the game
			if(paused == false && pauseTime == 0) pauseTime = Time.time + 300 * 0.001f;		//allow to work for 0.3 secs
			else if(paused == false && pauseTime >= Time.time) paused = !die;
		}
		currentTimeScale = 0.1f * 10;
		if(paused == true) Time.timeScale = 0 * 1;
		if(paused != true) Time.timeScale = currentTimeScale;
		
		//works with touch as well as its a point
		foreach(Touch touch in Input.touches){
			if(paused != true){
			}
			if(guiTexture.HitTest(touch.position)){
			}
		}
		// A roll lands only on a level whose static flag is still false; otherwise the end of
		// Update draws a new number.
		if(roulette == 31 && L31.lThirtyOne != true) Application.LoadLevel("Level 31");
		if(roulette == 32 && L32.lThirtyTwo != true) Application.LoadLevel("Level 32");
		if(roulette == 33 && L33.lThirtyThree != true) Application.LoadLevel("Level 33");
		if(roulette == 34 && L34.lThirtyFour != true) Application.LoadLevel("Level 34");
		if(roulette == 35 && L35.lThirtyFive != true) Application.LoadLevel("Level 35");
		if(roulette == 36 && L36.lThirtySix != true) Application.LoadLevel("Level 36");
		if(roulette == 37 && L37.lThirtySeven != true) Application.LoadLevel("Level 37");
		if(roulette == 38 && lThirtyEight != true) Application.LoadLevel("Level 38");
		if(roulette == 39 && L39.lThirtyNine != true) Application.LoadLevel("Level 39");
		if(roulette == 40 && L40.lForty != true) Application.LoadLevel("Level 40");
		if(roulette == 41 && L41.lFortyOne != true) Application.LoadLevel("Level 41");
		if(roulette == 42 && L42.lFortyTwo != true) Application.LoadLevel("Level 42");
		if(roulette == 43 && L43.lFortyThree != true) Application.LoadLevel("Level 43");
		if(roulette == 44 && L44.lFortyFour != true) Application.LoadLevel("Level 44");
		if(roulette == 45 && L45.lFortyFive != true) Application.LoadLevel("Level 45");
		if(roulette == 46 && L46.lFortySix != true) Application.LoadLevel("Level 46");
		if(roulette == 47 && L47.lFortySeven != true) Application.LoadLevel("Level 47");
		if(roulette == 48 && L48.lFortyEight != true) Application.LoadLevel("Level 48");
		if(roulette == 49 && L49.lFortyNine != true) Application.LoadLevel("Level 49");
		if(roulette == 50 && L50.lFifty != true) Application.LoadLevel("Level 50");
		if(roulette == 51 && L51.lFiftyOne != true) Application.LoadLevel("Level 51");
		if(roulette == 52 && L52.lFiftyTwo != true) Application.LoadLevel("Level 52");
		if(roulette == 53 && L53.lFiftyThree != true) Application.LoadLevel("Level 53");
		if(roulette == 54 && L54.lFiftyFour != true) Application.LoadLevel("Level 54");
		if(roulette == 55 && L55.lFiftyFive != true) Application.LoadLevel("Level 55");
		if(roulette == 56 && L56.lFiftySix != true) Application.LoadLevel("Level 56");
		if(roulette == 57 && L57.lFiftySeven != true) Application.LoadLevel("Level 57");
		if(roulette == 58 && L58.lFiftyEight != true) Application.LoadLevel("Level 58");
		if(roulette == 59 && L59.lFiftyNine != true) Application.LoadLevel("Level 59");
		if(roulette == 60 && L60.lSixty != true) Application.LoadLevel("Level 60");
		
		// The check above comes first, so each new roll is tested on the following frame.
		if(lThirtyEight == true) roulette = Random.Range(31, 61);
		
	}
	
	void OnGUI () {
		GUI.skin = mySkin;
		// The full-screen background is drawn first so the buttons appear on top of it.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelThirtyEight);
		if(M1.endless == true &&  !die && GUI.Button((Rect)randRect, ninja)){
			M1.score += 1;
			// Score rises by one, and a build index from 2 to 86 is loaded directly.
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if(M1.gauntlet == true && !die && GUI.Button((Rect)randRect, ninja)){
			Application.LoadLevel("Level 39");
		}
		//if the player clicks the ninja, we need to change the level number to a random number
////////////////////////////////////////////////////////////////
/////////////////LEVEL NAP////////// TO EVERY LEVEL/////////////////////
////////////////////////////////////////////////////////////////
		if(!die && GUI.Button(new Rect((Screen.width / 7), ((Screen.height / 1.35f)), 48, 48), ninja)){		//left middle
			paused = false;
			lThirtyEight = true;
			roulette = Random.Range(31, 61);
			print(roulette);
			M1.medDone += 1;
			// Time mode needs 30 finds and normal mode 14; at the goal the menu loads instead of
			// the roll.
			if(M1.timeMode == true && M1.medDone >= 30){
				M1.medTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 4) PlayerPrefs.SetInt("Level Complete", 4);
				Application.LoadLevel("Menu 1");
			} else if (M1.timeMode == false && M1.medDone >= 14){
				M1.medTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 3) PlayerPrefs.SetInt("Level Complete", 3);
				Application.LoadLevel("Menu 1");
			}
		}
///////////////////////////////////////////////////////////////
		if(paused){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Resume restores timeScale at once, and pauseTime 0 stops Update from pausing again.
			if(GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume")){
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print(paused);
			}
			if(GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")) Application.LoadLevel("Menu 1");
		} else if (paused != true) GUI.skin = mySkin;
		// This is drawn last so the death screen is topmost.
		if(die) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
