/*
 * One level drawn with IMGUI, sharing its flow with the other levels. Clicking the 48-pixel ninja
 * sets a static cleared flag, counts toward M1.medDone, and either finishes at the menu or rolls a
 * level from 31 to 60. Update loads the rolled level only if its flag is still false. Update also
 * handles the 15-second time-mode death and a double-click pause, and OnGUI draws the pause menu
 * and the death overlay on top.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class L47 : MonoBehaviour
{
    public Texture levelFortySeven;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    [NonSerialized]
    public static bool lFortySeven = false;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// Holds the end of the 0.3-second double-click window, with 0 meaning no window is open.
    /// </summary>
    public float pauseTime;
    public Texture bamboo;
    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;
    public Rect randRect;

    public void Start() {
    	roulette = 0;
		// Example: a Start at 40 seconds gives timer 55, so death shows at 55 and the menu loads
		// at 56.
		timer = Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless) {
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
		// The window is cleared when it expires, and paused follows it. Because timeScale 0 halts
		// Time.time, a pause lasts until Resume zeroes pauseTime.
		if (pauseTime <= Time.time) {
			pauseTime = 0;
		}
		if (pauseTime == 0) {
			paused = false;
		}
		if (Input.GetKeyDown("mouse 0")) {
			// A single click only arms the window, and a second one within it pauses unless die is
			// set.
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
		// Thirty checks, one per level from 31 to 60, each gated by that level's static flag, so
		// cleared levels are never reloaded by this path.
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
		if (roulette == 46 && !L46.lFortySix){
		Application.LoadLevel("Level 46");
		}
		if (roulette == 47 && !lFortySeven){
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
	// Runs after the checks, so a fresh value is tested on the next frame. If every flag from 31
	// to 60 is set, none of the checks ever loads a level.
	if(lFortySeven){
		roulette = Random.Range(31, 61);
		}
	}

	public void OnGUI () {
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelFortySeven);
		if (M1.endless && !die && GUI.Button(randRect, ninja)){
			M1.score++;
			// Endless mode scores a point and loads a random scene index from 2 to 86.
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode moves in order to Level 48.
		if (M1.gauntlet && !die && GUI.Button(randRect, ninja)){
			Application.LoadLevel("Level 48");
		}
		// At 1920 by 1080 this sits near x 1846, y 72, fully on screen. It is not drawn after
		// death.
		if (!die && GUI.Button(new Rect(Screen.width / 1.04f, Screen.height / 15, 48, 48), ninja)){
			paused = false;
			lFortySeven = true;
			roulette = Random.Range(31, 61);
			print (roulette);
			M1.medDone++;
			// Example: medDone going from 29 to 30 in time mode sets Level Complete to at least 4
			// and returns to the menu.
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
		// Painted last, over the level and the pause menu.
		if(die){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
}
