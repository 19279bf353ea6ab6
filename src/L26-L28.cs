/*
 * Three scene scripts, one each for levels 26 to 28, that work the same way. Each draws a
 * full-screen picture with a small ninja-textured button at a fixed spot. Clicking that button
 * sets the level's static flag and picks another level. Update runs a 15-second countdown in timed
 * mode and a double-click pause. It also runs a chain that loads the picked level if that level's
 * flag is still false, and re-rolls each frame while this level's flag is set. OnGUI handles the
 * fixed button, the random-position buttons for endless and gauntlet modes, progress kept in M1
 * and PlayerPrefs, and the pause and death overlays.
 */
using UnityEngine;

/// <summary>
/// Level 26 scene script. Its static flag is read by the other levels' roulette chains, and it
/// reads theirs, so all 30 flags together decide which levels can still be picked.
/// </summary>
[System.Serializable]
public class L26 : MonoBehaviour {

	public Texture levelTwentySix;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	/// <summary>
	/// Start sets this to 0, meaning nothing is picked yet; 1 to 30 names a level for the Update
	/// chain to load. OnGUI's endless branch reuses it for a build index.
	/// </summary>
	public int roulette;
	/// <summary>
	/// This is static, so it stays set across scene loads. It is set true when this level's fixed
	/// button is clicked, and this class never clears it.
	/// </summary>
	public static bool lTwentySix = false;
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Zero means no click is pending; otherwise it is the scaled time until which a second click
	/// turns into a pause.
	/// </summary>
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	/// <summary>
	/// Holds a boxed Rect and stays null unless gauntlet or endless was on at Start. OnGUI only
	/// casts it after those same flags test true.
	/// </summary>
	public object randRect;
	
	public virtual void Start (){
		roulette = 0;
		// The deadline is 15 scaled seconds after Start. Because Time.time stops while timeScale
		// is 0, a pause also stops the countdown.
		timer = Time.time + 15;
		die = false;
		// The int Random.Range excludes its max, so x lies in 0..width-50 and the 48-pixel box
		// always fits. For example, a width of 800 gives x up to 750 and a right edge of at most
		// 798; height works the same way.
		if(M1.gauntlet == true || M1.endless == true)
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
	}

	public virtual void Update (){
		// In timed mode, reaching the deadline sets die, which blocks the buttons and pausing and
		// makes OnGUI draw the dead overlay. The menu loads once another scaled second has passed,
		// so the overlay shows for about one second.
		if(M1.timeMode == true && timer <= Time.time){
			die = true;
			if(timer <= Time.time-1)
				Application.LoadLevel("Menu 1");
		}
		// Expires a pending first click once its 0.30-second window has passed. While paused, time
		// is frozen, so pauseTime stays ahead of Time.time and this does not fire; that keeps the
		// pause on until Resume zeroes pauseTime.
		if(pauseTime <= Time.time)
			pauseTime = 0;
		if(pauseTime == 0)
			paused = false;
		if(Input.GetKeyDown("mouse 0")){
			if(paused == false && pauseTime == 0)
				pauseTime = Time.time + 0.30f;
			else if(paused == false && pauseTime >= Time.time)
				paused = !die;
		}
		// This is reset to 1 every frame, so Resume restores normal speed.
		currentTimeScale = 1.0f;
		if(paused)
			Time.timeScale = 0f;
		if(!paused)
			Time.timeScale = currentTimeScale;
		foreach( Touch t in Input.touches) {
			if(this.guiTexture.HitTest(t.position)) {
			}		
		}	
		// Only one branch can match because roulette holds one value. A pick whose level flag is
		// already true loads nothing, and the re-roll at the end of Update replaces it.
		if(roulette == 1 && L1.lOne == false){
			Application.LoadLevel("Level 1");
		}
		if(roulette == 2 && L2.lTwo == false){
			Application.LoadLevel("Level 2");
		}
		if(roulette == 3 && L3.lThree == false){
			Application.LoadLevel("Level 3");
		}
		if(roulette == 4 && L4.lFour == false){
			Application.LoadLevel("Level 4");
		}
		if(roulette == 5 && L5.lFive == false){
			Application.LoadLevel("Level 5");
		}
		if(roulette == 6 && L6.lSix == false){
			Application.LoadLevel("Level 6");
		}
		if(roulette == 7 && L7.lSeven == false){
			Application.LoadLevel("Level 7");
		}
		if(roulette == 8 && L8.lEight == false){
			Application.LoadLevel("Level 8");
		}
		if(roulette == 9 && L9.lNine == false){
			Application.LoadLevel("Level 9");
		}
		if(roulette == 10 && L10.lTen == false){
			Application.LoadLevel("Level 10");
		}
		if(roulette == 11 && L11.lEleven == false){
			Application.LoadLevel("Level 11");
		}
		if(roulette == 12 && L12.lTwelve == false){
			Application.LoadLevel("Level 12");
		}
		if(roulette == 13 && L13.lThirteen == false){
			Application.LoadLevel("Level 13");
		}
		if(roulette == 14 && L14.lFourteen == false){
			Application.LoadLevel("Level 14");
		}
		if(roulette == 15 && L15.lFifteen == false){
			Application.LoadLevel("Level 15");
		}
		if(roulette == 16 && L16.lSixteen == false){
			Application.LoadLevel("Level 16");
		}
		if(roulette == 17 && L17.lSeventeen == false){
			Application.LoadLevel("Level 17");
		}
		if(roulette == 18 && L18.lEighteen == false){
			Application.LoadLevel("Level 18");
		}
		if(roulette == 19 && L19.lNineteen == false){
			Application.LoadLevel("Level 19");
		}
		if(roulette == 20 && L20.lTwenty == false){
			Application.LoadLevel("Level 20");
		}
		if(roulette == 21 && L21.lTwentyOne == false){
			Application.LoadLevel("Level 21");
		}
		if(roulette == 22 && L22.lTwentyTwo == false){
			Application.LoadLevel("Level 22");
		}
		if(roulette == 23 && L23.lTwentyThree == false){
			Application.LoadLevel("Level 23");
		}
		if(roulette == 24 && L24.lTwentyFour == false){
			Application.LoadLevel("Level 24");
		}
		if(roulette == 25 && L25.lTwentyFive == false){
			Application.LoadLevel("Level 25");
		}
		if(roulette == 26 && lTwentySix == false){
			Application.LoadLevel("Level 26");
		}
		if(roulette == 27 && L27.lTwentySeven == false){
			Application.LoadLevel("Level 27");
		}
		if(roulette == 28 && L28.lTwentyEight == false){
			Application.LoadLevel("Level 28");
		}
		if(roulette == 29 && L29.lTwentyNine == false){
			Application.LoadLevel("Level 29");
		}
		if(roulette == 30 && L30.lThirty == false){
			Application.LoadLevel("Level 30");
		}
		// After this level is found, roll 1..30 every frame until a roll lands on a level whose
		// flag is still false; the chain above loads it on the next frame. Before the find,
		// roulette stays 0 and nothing loads.
		if(lTwentySix == true){
			roulette = Random.Range(1, 31);
		}
	}
	
	public virtual void OnGUI (){
		GUI.skin = mySkin;
		// The background is drawn first so every later control and overlay appears on top of it.
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelTwentySix);
		// In endless mode, the randomly placed button scores a point and jumps to a random build
		// index from 2 to 86 without touching any level flag. Because of the && order, randRect is
		// only cast when endless is on.
		if(M1.endless == true && !die && GUI.Button((Rect)randRect, ninja)){
			M1.score++;
			roulette = Random.Range(2,87);
			Application.LoadLevel(roulette);
		}
		// In gauntlet mode, the random button leads straight to level 27.
		if(M1.gauntlet == true && !die && GUI.Button ((Rect)randRect, ninja)){
			Application.LoadLevel("Level 27");
		}
		// The button's position is a fraction of the screen size, less 12 pixels on each axis. At
		// 1280x720 it lands at about (429, 148) with a size of 48, and it responds in every mode.
		if(!die && GUI.Button (new Rect (Screen.width / 2.90f-12, Screen.height / 4.50f-12,48,48), ninja)) 
		{ 
			lTwentySix = true;
			// This is the first roll for the Update chain; later frames re-roll while the flag is
			// true.
			roulette = Random.Range(1, 31);
			print(roulette);
			// easyDone counts finds across all level scenes. A timed run finishes at 30 finds and
			// an untimed run at 14, and both end on the menu.
			M1.easyDone = M1.easyDone + 1;
			if(M1.timeMode == true && M1.easyDone >= 30){
				M1.easyTimed = true;
				// The saved completion is only ever raised: a timed finish writes 2, and GetInt
				// returns 0 for an absent key, so a first finish writes.
				if(PlayerPrefs.GetInt("Level Complete") < 2)
					PlayerPrefs.SetInt("Level Complete", 2);
				Application.LoadLevel("Menu 1");
			}
			else if(M1.timeMode == false && M1.easyDone >= 14){
				M1.easyTimed = true;
				// An untimed finish writes 1, so a stored 2 is kept.
				if(PlayerPrefs.GetInt("Level Complete") < 1)
					PlayerPrefs.SetInt("Level Complete", 1);
				Application.LoadLevel("Menu 1");
			}
		}
		// The pause overlay is drawn after the level controls so it covers them; swordSkin styles
		// only its two buttons.
		if(paused){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume")){
				// pauseTime is zeroed as well as paused, so the next Update's pauseTime == 0 check
				// keeps the game unpaused.
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print (paused);
			}
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")){
				Application.LoadLevel("Menu 1");
			}
		}
		else if(paused == false){
			// Restores the default skin when the game is not paused.
			GUI.skin = mySkin;
		} 
		// Drawn last so the death overlay covers everything during the final second before the
		// menu loads.
		if(die == true){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dead);
		}
	}
}
/// <summary>
/// Level 27 counterpart of L26 with the same timer, pause and roulette logic. Only its flag,
/// background and button spot differ, and gauntlet mode continues to level 28.
/// </summary>
[System.Serializable]
public class L27 : MonoBehaviour {

	public Texture levelTwentySeven;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette;
	/// <summary>
	/// A static flag read by the other levels' chains; clicking this level's fixed button sets it.
	/// </summary>
	public static bool lTwentySeven = false;
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public object randRect;
	
	public virtual void Start (){
		roulette = 0;
		// The same 15-second deadline, which halts while the pause holds timeScale at 0.
		timer = Time.time + 15;
		die = false;
		// The random button rectangle exists only in gauntlet or endless mode.
		if(M1.gauntlet == true || M1.endless == true)
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
	}

	public virtual void Update (){
		if(M1.timeMode == true && timer <= Time.time){
			die = true;
			if(timer <= Time.time-1)
				Application.LoadLevel("Menu 1");
		}
		// Expires a pending click; the frozen clock keeps an active pause from expiring.
		if(pauseTime <= Time.time)
			pauseTime = 0;
		if(pauseTime == 0)
			paused = false;
		// Two left clicks within 0.30 seconds pause, unless die is set.
		if(Input.GetKeyDown("mouse 0")){
			if(paused == false && pauseTime == 0)
				pauseTime = Time.time + 0.30f;
			else if(paused == false && pauseTime >= Time.time)
				paused = !die;
		}
		currentTimeScale = 1.0f;
		if(paused)
			Time.timeScale = 0f;
		if(!paused)
			Time.timeScale = currentTimeScale;
		foreach( Touch t in Input.touches) {
			if(this.guiTexture.HitTest(t.position)) {
			}		
		}	
		if(roulette == 1 && L1.lOne == false){
			Application.LoadLevel("Level 1");
		}
		if(roulette == 2 && L2.lTwo == false){
			Application.LoadLevel("Level 2");
		}
		if(roulette == 3 && L3.lThree == false){
			Application.LoadLevel("Level 3");
		}
		if(roulette == 4 && L4.lFour == false){
			Application.LoadLevel("Level 4");
		}
		if(roulette == 5 && L5.lFive == false){
			Application.LoadLevel("Level 5");
		}
		if(roulette == 6 && L6.lSix == false){
			Application.LoadLevel("Level 6");
		}
		if(roulette == 7 && L7.lSeven == false){
			Application.LoadLevel("Level 7");
		}
		if(roulette == 8 && L8.lEight == false){
			Application.LoadLevel("Level 8");
		}
		if(roulette == 9 && L9.lNine == false){
			Application.LoadLevel("Level 9");
		}
		if(roulette == 10 && L10.lTen == false){
			Application.LoadLevel("Level 10");
		}
		if(roulette == 11 && L11.lEleven == false){
			Application.LoadLevel("Level 11");
		}
		if(roulette == 12 && L12.lTwelve == false){
			Application.LoadLevel("Level 12");
		}
		if(roulette == 13 && L13.lThirteen == false){
			Application.LoadLevel("Level 13");
		}
		if(roulette == 14 && L14.lFourteen == false){
			Application.LoadLevel("Level 14");
		}
		if(roulette == 15 && L15.lFifteen == false){
			Application.LoadLevel("Level 15");
		}
		if(roulette == 16 && L16.lSixteen == false){
			Application.LoadLevel("Level 16");
		}
		if(roulette == 17 && L17.lSeventeen == false){
			Application.LoadLevel("Level 17");
		}
		if(roulette == 18 && L18.lEighteen == false){
			Application.LoadLevel("Level 18");
		}
		if(roulette == 19 && L19.lNineteen == false){
			Application.LoadLevel("Level 19");
		}
		if(roulette == 20 && L20.lTwenty == false){
			Application.LoadLevel("Level 20");
		}
		if(roulette == 21 && L21.lTwentyOne == false){
			Application.LoadLevel("Level 21");
		}
		if(roulette == 22 && L22.lTwentyTwo == false){
			Application.LoadLevel("Level 22");
		}
		if(roulette == 23 && L23.lTwentyThree == false){
			Application.LoadLevel("Level 23");
		}
		if(roulette == 24 && L24.lTwentyFour == false){
			Application.LoadLevel("Level 24");
		}
		if(roulette == 25 && L25.lTwentyFive == false){
			Application.LoadLevel("Level 25");
		}
		if(roulette == 26 && L26.lTwentySix == false){
			Application.LoadLevel("Level 26");
		}
		// Once lTwentySeven is set, a roll of 27 never reloads this scene.
		if(roulette == 27 && lTwentySeven == false){
			Application.LoadLevel("Level 27");
		}
		if(roulette == 28 && L28.lTwentyEight == false){
			Application.LoadLevel("Level 28");
		}
		if(roulette == 29 && L29.lTwentyNine == false){
			Application.LoadLevel("Level 29");
		}
		if(roulette == 30 && L30.lThirty == false){
			Application.LoadLevel("Level 30");
		}
		// After this level's find, keep rolling 1..30 each frame until the chain hits an
		// unfinished level.
		if(lTwentySeven == true){
			roulette = Random.Range(1, 31);
		}
	}
	
	public virtual void OnGUI (){
		GUI.skin = mySkin;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelTwentySeven);
		// In endless mode, a click adds a score point and jumps to build index 2..86.
		if(M1.endless == true && !die && GUI.Button((Rect)randRect, ninja)){
			M1.score++;
			roulette = Random.Range(2,87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode continues to level 28.
		if(M1.gauntlet == true && !die && GUI.Button ((Rect)randRect, ninja)){
			Application.LoadLevel("Level 28");
		}
		// At 1280x720 this button sits near (1012, 19): width/1.25 gives 1024, and the int
		// division 720/23 gives 31, each less 12.
		if(!die && GUI.Button (new Rect (Screen.width / 1.25f-12, Screen.height / 23-12,48,48), ninja)) 
		{ 
			lTwentySeven = true;
			roulette = Random.Range(1, 31);
			print(roulette);
			M1.easyDone = M1.easyDone + 1;
			// The same finish rule applies: 30 finds in timed mode, 14 otherwise, counted across
			// all levels.
			if(M1.timeMode == true && M1.easyDone >= 30){
				M1.easyTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 2)
					PlayerPrefs.SetInt("Level Complete", 2);
				Application.LoadLevel("Menu 1");
			}
			else if(M1.timeMode == false && M1.easyDone >= 14){
				M1.easyTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 1)
					PlayerPrefs.SetInt("Level Complete", 1);
				Application.LoadLevel("Menu 1");
			}
		}
		if(paused){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Zeroing pauseTime lets Update's idle check keep the game running.
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume")){
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print (paused);
			}
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")){
				Application.LoadLevel("Menu 1");
			}
		}
		else if(paused == false){
			GUI.skin = mySkin;
		} 
		// The death overlay is drawn on top of everything.
		if(die == true){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dead);
		}
	}
}
/// <summary>
/// Level 28 counterpart with the same logic, its own flag and button spot; gauntlet mode continues
/// to level 29.
/// </summary>
[System.Serializable]
public class L28 : MonoBehaviour {

	public Texture levelTwentyEight;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette;
	/// <summary>
	/// A static flag read by the other levels' chains; clicking this level's fixed button sets it.
	/// </summary>
	public static bool lTwentyEight = false;
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public object randRect;
	
	public virtual void Start (){
		roulette = 0;
		// The 15-second time-mode deadline, frozen while paused.
		timer = Time.time + 15;
		die = false;
		if(M1.gauntlet == true || M1.endless == true)
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
	}

	public virtual void Update (){
		if(M1.timeMode == true && timer <= Time.time){
			die = true;
			if(timer <= Time.time-1)
				Application.LoadLevel("Menu 1");
		}
		// Clears an expired first click; a paused clock cannot expire it.
		if(pauseTime <= Time.time)
			pauseTime = 0;
		if(pauseTime == 0)
			paused = false;
		// A second left click inside the 0.30-second window pauses unless the player is dead.
		if(Input.GetKeyDown("mouse 0")){
			if(paused == false && pauseTime == 0)
				pauseTime = Time.time + 0.30f;
			else if(paused == false && pauseTime >= Time.time)
				paused = !die;
		}
		currentTimeScale = 1.0f;
		if(paused)
			Time.timeScale = 0f;
		if(!paused)
			Time.timeScale = currentTimeScale;
		foreach( Touch t in Input.touches) {
			if(this.guiTexture.HitTest(t.position)) {
			}		
		}	
		if(roulette == 1 && L1.lOne == false){
			Application.LoadLevel("Level 1");
		}
		if(roulette == 2 && L2.lTwo == false){
			Application.LoadLevel("Level 2");
		}
		if(roulette == 3 && L3.lThree == false){
			Application.LoadLevel("Level 3");
		}
		if(roulette == 4 && L4.lFour == false){
			Application.LoadLevel("Level 4");
		}
		if(roulette == 5 && L5.lFive == false){
			Application.LoadLevel("Level 5");
		}
		if(roulette == 6 && L6.lSix == false){
			Application.LoadLevel("Level 6");
		}
		if(roulette == 7 && L7.lSeven == false){
			Application.LoadLevel("Level 7");
		}
		if(roulette == 8 && L8.lEight == false){
			Application.LoadLevel("Level 8");
		}
		if(roulette == 9 && L9.lNine == false){
			Application.LoadLevel("Level 9");
		}
		if(roulette == 10 && L10.lTen == false){
			Application.LoadLevel("Level 10");
		}
		if(roulette == 11 && L11.lEleven == false){
			Application.LoadLevel("Level 11");
		}
		if(roulette == 12 && L12.lTwelve == false){
			Application.LoadLevel("Level 12");
		}
		if(roulette == 13 && L13.lThirteen == false){
			Application.LoadLevel("Level 13");
		}
		if(roulette == 14 && L14.lFourteen == false){
			Application.LoadLevel("Level 14");
		}
		if(roulette == 15 && L15.lFifteen == false){
			Application.LoadLevel("Level 15");
		}
		if(roulette == 16 && L16.lSixteen == false){
			Application.LoadLevel("Level 16");
		}
		if(roulette == 17 && L17.lSeventeen == false){
			Application.LoadLevel("Level 17");
		}
		if(roulette == 18 && L18.lEighteen == false){
			Application.LoadLevel("Level 18");
		}
		if(roulette == 19 && L19.lNineteen == false){
			Application.LoadLevel("Level 19");
		}
		if(roulette == 20 && L20.lTwenty == false){
			Application.LoadLevel("Level 20");
		}
		if(roulette == 21 && L21.lTwentyOne == false){
			Application.LoadLevel("Level 21");
		}
		if(roulette == 22 && L22.lTwentyTwo == false){
			Application.LoadLevel("Level 22");
		}
		if(roulette == 23 && L23.lTwentyThree == false){
			Application.LoadLevel("Level 23");
		}
		if(roulette == 24 && L24.lTwentyFour == false){
			Application.LoadLevel("Level 24");
		}
		if(roulette == 25 && L25.lTwentyFive == false){
			Application.LoadLevel("Level 25");
		}
		if(roulette == 26 && L26.lTwentySix == false){
			Application.LoadLevel("Level 26");
		}
		if(roulette == 27 && L27.lTwentySeven == false){
			Application.LoadLevel("Level 27");
		}
		// Once lTwentyEight is set, a roll of 28 does not reload this scene.
		if(roulette == 28 && lTwentyEight == false){
			Application.LoadLevel("Level 28");
		}
		if(roulette == 29 && L29.lTwentyNine == false){
			Application.LoadLevel("Level 29");
		}
		if(roulette == 30 && L30.lThirty == false){
			Application.LoadLevel("Level 30");
		}
		// Re-roll every frame after the find until an unfinished level comes up.
		if(lTwentyEight == true){
			roulette = Random.Range(1, 31);
		}
	}
	
	public virtual void OnGUI (){
		GUI.skin = mySkin;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelTwentyEight);
		// In endless mode, a click adds a point and jumps to a random build index from 2 to 86.
		if(M1.endless == true && !die && GUI.Button((Rect)randRect, ninja)){
			M1.score++;
			roulette = Random.Range(2,87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode continues to level 29.
		if(M1.gauntlet == true && !die && GUI.Button ((Rect)randRect, ninja)){
			Application.LoadLevel("Level 29");
		}
		// At 1280x720 this is near (871, 90): 1280/1.45 gives about 882.8, and the int division
		// 720/7 gives 102, each less 12.
		if(!die && GUI.Button (new Rect (Screen.width / 1.45f-12, Screen.height / 7-12,48,48), ninja)) 
		{ 
			lTwentyEight = true;
			roulette = Random.Range(1, 31);
			print(roulette);
			M1.easyDone = M1.easyDone + 1;
			// A timed run ends at 30 shared finds and an untimed one at 14; the saved level is
			// only raised.
			if(M1.timeMode == true && M1.easyDone >= 30){
				M1.easyTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 2)
					PlayerPrefs.SetInt("Level Complete", 2);
				Application.LoadLevel("Menu 1");
			}
			else if(M1.timeMode == false && M1.easyDone >= 14){
				M1.easyTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 1)
					PlayerPrefs.SetInt("Level Complete", 1);
				Application.LoadLevel("Menu 1");
			}
		}
		if(paused){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Clearing both paused and pauseTime keeps the next Update from treating the game as
			// paused.
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume")){
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print (paused);
			}
			if(GUI.Button (new Rect (Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu")){
				Application.LoadLevel("Menu 1");
			}
		}
		else if(paused == false){
			GUI.skin = mySkin;
		} 
		// The death overlay is drawn last, over the pause menu and the level.
		if(die == true){
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dead);
		}
	}
}
