/*
 * Runs one scene of a find-the-ninja game in which the player must find and click a small ninja
 * button on a full-screen picture. Start arms a 15-second deadline and, in gauntlet or endless
 * mode, places a second ninja at a random spot. Update handles the time-out, the double-click
 * pause and the jump to whichever level roulette names. OnGUI draws the scene and its overlays and
 * reacts to the clicks. Progress is shared through static fields of M1 and of the sibling level
 * classes, whose completion flags decide which levels can still be picked.
 */
using UnityEngine;

[System.Serializable]
public class L29 : MonoBehaviour {
	public Texture levelTwentyNine;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette = 0;
	public static bool lTwentyNine = false;
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// End of the 0.3-second double-click window, or 0 when no window is open. While the game is
	/// paused, timeScale 0 freezes Time.time, so this value stays in the future and the pause holds
	/// until Resume clears it.
	/// </summary>
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public object randRect;

public void Start(){
	roulette = 0;
	timer = Time.time + 15;
	die = false;
	if(M1.gauntlet || M1.endless)
		randRect  = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48, 48);	
}

public void Update(){
	// Once the deadline passes, the dead overlay shows and pausing is blocked. A second later the
	// menu loads.
	if (M1.timeMode == true && !(timer > Time.time)){
		die = true;
		if (!(timer > Time.time - 1))
			Application.LoadLevel("Menu 1");
	}
	if( !( pauseTime > Time.time))
		pauseTime = 0;
	if (pauseTime == 0)
		paused = false;
	// The first click opens a 0.3-second window, and a second click inside it pauses. A click
	// while the player is dead leaves the game unpaused.
	if(Input.GetKeyDown("mouse 0")){
		if (paused == false && pauseTime == 0){
				pauseTime = Time.time + .3f;
		}
		else if (paused == false && !( pauseTime < Time.time)){
				paused = !die;
		}
	}
	currentTimeScale = 1;
	if (paused == true)
		Time.timeScale = 0;
	if (paused == false)
		Time.timeScale = currentTimeScale;
	foreach (Touch touch in Input.touches){
		if(guiTexture.HitTest(touch.position)){	
		}
	}
	
	// Each roulette value from 1 to 30 loads its level only while that level's static flag is
	// false, so finished levels are skipped. The start value of 0 matches none of them.
	if(roulette == 1 && L1.lOne == false)
	Application.LoadLevel("Level 1");

	if(roulette == 2 && L2.lTwo == false)
	Application.LoadLevel("Level 2");

	if(roulette == 3 && L3.lThree == false)
	Application.LoadLevel("Level 3");

	if(roulette == 4 && L4.lFour == false)
	Application.LoadLevel("Level 4");

	if(roulette == 5 && L5.lFive == false)
	Application.LoadLevel("Level 5");
	
	if(roulette == 6 && L6.lSix == false)
	Application.LoadLevel("Level 6");
	
	if(roulette == 7 && L7.lSeven == false)
	Application.LoadLevel("Level 7");
	
	if(roulette == 8 && L8.lEight == false)
	Application.LoadLevel("Level 8");
	
	if(roulette == 9 && L9.lNine == false)
	Application.LoadLevel("Level 9");
	
	if(roulette == 10 && L10.lTen == false)
	Application.LoadLevel("Level 10");
	
	if(roulette == 11 && L11.lEleven == false)
	Application.LoadLevel("Level 11");
	
	if(roulette == 12 && L12.lTwelve == false)
	Application.LoadLevel("Level 12");
	
	if(roulette == 13 && L13.lThirteen == false)
	Application.LoadLevel("Level 13");
	
	if(roulette == 14 && L14.lFourteen == false)
	Application.LoadLevel("Level 14");
	
	if(roulette == 15 && L15.lFifteen == false)
	Application.LoadLevel("Level 15");
	
	if(roulette == 16 && L16.lSixteen == false)
	Application.LoadLevel("Level 16");
	
	if(roulette == 17 && L17.lSeventeen == false)
	Application.LoadLevel("Level 17");
	
	if(roulette == 18 && L18.lEighteen == false)
	Application.LoadLevel("Level 18");
	
	if(roulette == 19 && L19.lNineteen == false)
	Application.LoadLevel("Level 19");
	
	if(roulette == 20 && L20.lTwenty == false)
	Application.LoadLevel("Level 20");
	
	if(roulette == 21 && L21.lTwentyOne == false)
	Application.LoadLevel("Level 21");
	
	if(roulette == 22 && L22.lTwentyTwo == false)
	Application.LoadLevel("Level 22");
	
	if(roulette == 23 && L23.lTwentyThree == false)
	Application.LoadLevel("Level 23");
	
	if(roulette == 24 && L24.lTwentyFour == false)
	Application.LoadLevel("Level 24");
	
	if(roulette == 25 && L25.lTwentyFive == false)
	Application.LoadLevel("Level 25");
	
	if(roulette == 26 && L26.lTwentySix == false)
	Application.LoadLevel("Level 26");
	
	if(roulette == 27 && L27.lTwentySeven == false)
	Application.LoadLevel("Level 27");
	
	if(roulette == 28 && L28.lTwentyEight == false)
	Application.LoadLevel("Level 28");
	
	if(roulette == 29 && lTwentyNine == false)
	Application.LoadLevel("Level 29");
	
	if(roulette == 30 && L30.lThirty == false)
	Application.LoadLevel("Level 30");
	
	// After this level is done, a new value from 1 to 30 is drawn every frame (the upper bound is
	// exclusive). The checks above act on it a frame later, so this repeats until an unfinished
	// level comes up.
	if(lTwentyNine == true)
	roulette = Random.Range(1, 31);
}

public void OnGUI () {
GUI.skin = mySkin;
GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), levelTwentyNine);
if (M1.endless && !die && GUI.Button ((Rect)randRect,(ninja))){
	M1.score += 1;
	roulette = Random.Range(2, 87);
	Application.LoadLevel(roulette);
}
if (M1.gauntlet && !die && GUI.Button ((Rect)randRect, ninja)){
	Application.LoadLevel("Level 30");
}
// The fixed ninja sits at fractions of the screen size: on a 1920x1080 screen it is near (1749,
// 970). A click marks the level done and draws the roulette value that Update routes on its next
// frame.
if (!die && GUI.Button(new Rect(Screen.width / 1.09f - 12 , Screen.height / 1.1f - 12, 48, 48), ninja)){
	lTwentyNine = true;
	roulette = Random.Range(1, 31);
	print(roulette);
	M1.easyDone += 1;
	if (M1.timeMode && M1.easyDone >= 30){
		M1.easyTimed = true;
		if (PlayerPrefs.GetInt("Level Complete") < 2)
			PlayerPrefs.SetInt("Level Complete",2);	
		Application.LoadLevel("Menu 1");
	}
	else if (M1.timeMode == false && M1.easyDone >= 14){
		M1.easyTimed = true;
		if (PlayerPrefs.GetInt("Level Complete") < 1)
			PlayerPrefs.SetInt("Level Complete",1);
		Application.LoadLevel("Menu 1");
	}
}

if (paused == true){
	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), bamboo);
		GUI.skin = swordSkin;
		if (GUI.Button(new Rect(Screen.width/2 - 256,Screen.height/2 - 48,512,48), "Resume")){
			Time.timeScale = currentTimeScale;
			paused = false;
			pauseTime = 0;
			print(paused);
		}
		if (GUI.Button(new Rect(Screen.width/2 - 256,Screen.height/2 + 48,512,48), "Main Menu")){
			Application.LoadLevel("Menu 1");
		}
	}
	else if (paused == false)
		GUI.skin = mySkin;
	
	// This is drawn last, so the dead picture covers the scene and any pause menu.
	if (die == true)
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), dead);
}
}
