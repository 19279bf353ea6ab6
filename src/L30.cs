/*
 * Drives a single find-the-ninja scene whose main ninja button completes the level. Start sets a
 * 15-second deadline and, for gauntlet or endless play, a random ninja spot. Update handles death
 * by timer, the double-click pause and level routing from roulette. OnGUI draws the picture, the
 * buttons, the pause menu and the dead screen, and updates the counters kept in M1.
 */
using UnityEngine;

[System.Serializable]
public class L30 : MonoBehaviour {
	public Texture levelThirty;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette = 0;
	public static bool lThirty = false;
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public object randRect;

public void Start(){
	roulette = 0;
	// The deadline counts scaled time, so time spent paused does not use it up.
	timer = Time.time + 15;
	die = false;
	if(M1.gauntlet || M1.endless)
		randRect  = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48, 48);	
}

public void Update(){
	if (M1.timeMode == true && !(timer > Time.time)){
		die = true;
		if (!(timer > Time.time - 1))
			Application.LoadLevel("Menu 1");
	}
	if( !( pauseTime > Time.time))
		pauseTime = 0;
	if (pauseTime == 0)
		paused = false;
	if(Input.GetKeyDown("mouse 0")){
		if (paused == false && pauseTime == 0){
				pauseTime = Time.time + .3f;
		}
		else if (paused == false && !( pauseTime < Time.time)){
				// A second click inside the window pauses the game; once the player is dead it
				// leaves the game unpaused.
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
	
	if(roulette == 29 && L29.lTwentyNine == false)
	Application.LoadLevel("Level 29");
	
	if(roulette == 30 && lThirty == false)
	Application.LoadLevel("Level 30");
	
	// After the ninja is found, a new value from 1 to 30 is drawn each frame until the checks
	// above, run on the next frame, hit a level whose flag is still false.
	if(lThirty == true)
	roulette = Random.Range(1, 31);
}

public void OnGUI () {
GUI.skin = mySkin;
GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), levelThirty);
if (M1.endless && !die && GUI.Button ((Rect)randRect,(ninja))){
	M1.score += 1;
	roulette = Random.Range(2, 87);
	Application.LoadLevel(roulette);	
}
// In gauntlet mode the random ninja leads straight to Level 31 by name.
if (M1.gauntlet && !die && GUI.Button ((Rect)randRect, ninja)){
	Application.LoadLevel("Level 31");
}
// The x position divides by a float, but the y position divides integers: on 1920x1080 the ninja
// is near (533.3 - 12, 154 - 12) = (521, 142).
if (!die && GUI.Button(new Rect(Screen.width / 3.6f - 12 , Screen.height / 7 - 12, 48, 48), ninja)){
	lThirty = true;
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

// The pause menu covers the scene and switches to the sword skin. Its two 512-pixel buttons sit 48
// pixels above and below the screen centre.
if (paused == true){
	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), bamboo);
		GUI.skin = swordSkin;
		if (GUI.Button(new Rect(Screen.width/2 - 256,Screen.height/2 - 48,512,48), "Resume")){
			// Clearing pauseTime as well keeps Update from seeing an open window, so the next
			// click starts a fresh double-click.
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
	
	if (die == true)
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), dead);
}
}
