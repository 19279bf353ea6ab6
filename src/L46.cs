/*
 * One level drawn with IMGUI, built like its neighbours. Finding the 48-pixel ninja marks this
 * level cleared in a static flag, bumps M1.medDone, and either ends the run at the menu or rolls a
 * level from 31 to 60. Update loads that level once it finds one whose flag is still false. A
 * 15-second time-mode limit and a double-click pause run in Update, and OnGUI draws the pause menu
 * and the death overlay.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L46 : MonoBehaviour
{
    public Texture levelFortySix;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    [NonSerialized]
    public static bool lFortySix = false;
    public bool paused;
    public float currentTimeScale;
    public float pauseTime;
    public Texture bamboo;
    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;
    public Rect randRect;

    public void Start() {
    	roulette = 0;
		// In time mode die turns on 15 seconds after Start, and the menu loads one second later.
		timer = Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless) {
			// Integer Random.Range excludes its upper bound, so x runs from 0 to width minus 50
			// and the whole button stays on screen.
			randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48, 48);
		}
	}

	public void Update () {
		if (M1.timeMode && timer <= Time.time) {
			die = true;
			if (timer <= Time.time - 1) {
				Application.LoadLevel("Menu 1");
			}
		}
		// With no pending window, paused is forced off. Timescale 0 freezes Time.time, so an
		// active pause keeps its window open until Resume sets pauseTime to 0.
		if (pauseTime <= Time.time) {
			pauseTime = 0;
		}
		if (pauseTime == 0) {
			paused = false;
		}
		if (Input.GetKeyDown("mouse 0")) {
			// A pause needs two clicks less than 0.3 seconds apart, and none while dead.
			if (paused == false && pauseTime == 0) pauseTime = Time.time + 0.3f;
			else if (paused == false && pauseTime >= Time.time) paused = !die;
		}
		currentTimeScale = 1;
		if (paused == true) {
			Time.timeScale = 0;
		}
		if (paused == false) {
			Time.timeScale = currentTimeScale;
		}

		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)) {
			}
		}
		// The 0 set in Start matches no case, so no jump happens until the ninja sets roulette.
		if (roulette == 31 && !L31.lThirtyOne){
		Application.LoadLevel("Level 31");
		}
		if (roulette == 32 && !L32.lThirtyTwo){
		Application.LoadLevel("Level 32");
		}
		if (roulette == 33 && !L33.lThirtyThree){
		Application.LoadLevel("Level 33");
		}
		if (roulette == 34 && !L34.lThirtyFour){
		Application.LoadLevel("Level 34");
		}
		if (roulette == 35 && !L35.lThirtyFive){
		Application.LoadLevel("Level 35");
		}
		if (roulette == 36 && !L36.lThirtySix){
		Application.LoadLevel("Level 36");
		}
		if (roulette == 37 && !L37.lThirtySeven){
		Application.LoadLevel("Level 37");
		}
		if (roulette == 38 && !L38.lThirtyEight){
		Application.LoadLevel("Level 38");
		}
		if (roulette == 39 && !L39.lThirtyNine){
		Application.LoadLevel("Level 39");
		}
		if (roulette == 40 && !L40.lForty){
		Application.LoadLevel("Level 40");
		}
		if (roulette == 41 && !L41.lFortyOne){
		Application.LoadLevel("Level 41");
		}
		if (roulette == 42 && !L42.lFortyTwo){
		Application.LoadLevel("Level 42");
		}
		if (roulette == 43 && !L43.lFortyThree){
		Application.LoadLevel("Level 43");
		}
		if (roulette == 44 && !L44.lFortyFour){
		Application.LoadLevel("Level 44");
		}
		if (roulette == 45 && !L45.lFortyFive){
		Application.LoadLevel("Level 45");
		}
		if (roulette == 46 && !lFortySix){
		Application.LoadLevel("Level 46");
		}
		if (roulette == 47 && !L47.lFortySeven){
		Application.LoadLevel("Level 47");
		}
		if (roulette == 48 && !L48.lFortyEight){
		Application.LoadLevel("Level 48");
		}
		if (roulette == 49 && !L49.lFortyNine){
		Application.LoadLevel("Level 49");
		}
		if (roulette == 50 && !L50.lFifty){
		Application.LoadLevel("Level 50");
		}
		if (roulette == 51 && !L51.lFiftyOne){
		Application.LoadLevel("Level 51");
		}
		if (roulette == 52 && !L52.lFiftyTwo){
		Application.LoadLevel("Level 52");
		}
		if (roulette == 53 && !L53.lFiftyThree){
		Application.LoadLevel("Level 53");
		}
		if (roulette == 54 && !L54.lFiftyFour){
		Application.LoadLevel("Level 54");
		}
		if (roulette == 55 && !L55.lFiftyFive){
		Application.LoadLevel("Level 55");
		}
		if (roulette == 56 && !L56.lFiftySix){
		Application.LoadLevel("Level 56");
		}
		if (roulette == 57 && !L57.lFiftySeven){
		Application.LoadLevel("Level 57");
		}
		if (roulette == 58 && !L58.lFiftyEight){
		Application.LoadLevel("Level 58");
		}
		if (roulette == 59 && !L59.lFiftyNine){
		Application.LoadLevel("Level 59");
		}
		if (roulette == 60 && !L60.lSixty){
		Application.LoadLevel("Level 60");
		}
	// Redrawn every frame after the checks, so a cleared level's number just leads to another try
	// next frame.
	if(lFortySix){
		roulette = Random.Range(31, 61);
		}
	}

	public void OnGUI () {
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelFortySix);
		if (M1.endless && !die && GUI.Button(randRect, ninja)){
			M1.score++;
			// Endless mode: a point per find, then a random scene index from 2 to 86.
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		if (M1.gauntlet && !die && GUI.Button(randRect, ninja)){
			Application.LoadLevel("Level 47");
		}
		// At 1920 by 1080 this gives x 1884 and y 13, by integer division, so the 48-pixel button
		// extends 12 pixels past the right edge.
		if (!die && GUI.Button(new Rect(Screen.width - 36, Screen.height / 80, 48, 48), ninja)){
			paused = false;
			lFortySix = true;
			roulette = Random.Range(31, 61);
			print (roulette);
			M1.medDone++;
			// A threshold of 30 in time mode or 14 otherwise returns to the menu. Level Complete
			// becomes 4 or 3 only if it was lower.
			if (M1.timeMode && M1.medDone >= 30){
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4){
					PlayerPrefs.SetInt("Level Complete", 4);
				}
				Application.LoadLevel("Menu 1");
			} else if (!M1.timeMode && M1.medDone >= 14){
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 3){
					PlayerPrefs.SetInt("Level Complete", 3);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		// The overlay uses swordSkin, with 512-pixel buttons centred 48 pixels above and below
		// mid-screen.
		if (paused) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect((Screen.width / 2) - 256, (Screen.height / 2) - 48, 512, 48), "Resume")) {
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				print (paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")) {
				Application.LoadLevel("Menu 1");
			}
		}
		else if (paused == false){
			GUI.skin = mySkin;
		}
		if(die){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
}
