/*
 * Runs level nine: it draws the level picture and a ninja button, and clicking the button marks
 * this level done and picks the next level. It also handles the 15-second limit in timed mode, a
 * double-click pause menu, and the randomly placed button used by endless and gauntlet runs. The
 * click stores a random number in roulette, and Update turns it into a scene load on a later
 * frame. Progress and mode live in M1's static fields, which survive scene loads.
 */
using UnityEngine;

[System.Serializable]
public class L9 : MonoBehaviour
{
	public Texture levelNine;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	/// <summary>
	/// Level number to load next; 0 matches no branch in Update, so nothing loads.
	/// </summary>
	public int roulette = 0; 
	/// <summary>
	/// Static so it outlives this scene; once true, Update keeps rolling until it draws a level
	/// whose own flag is still false.
	/// </summary>
	public static bool lNine;
	
	
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Deadline of the double-click window, or 0 when no window is open.
	/// </summary>
	public float pauseTime;
	
	public Texture bamboo;
	
	/// <summary>
	/// Absolute Time.time at which a timed run fails.
	/// </summary>
	public float timer;
	public bool die;
	public Texture dead;
	
	/// <summary>
	/// Boxed Rect, set only in gauntlet or endless runs and cast back in OnGUI.
	/// </summary>
	public object randRect;
	
	void Start(){
		roulette = 0;
		// A scene starting at Time.time 40 gets a deadline of 55.
		timer = Time.time + 15;
		die = false;
		if (M1.gauntlet || M1.endless){
		// The integer Range excludes its upper bound, so x is at most width - 50 and the 48-pixel
		// button stays on screen.
		randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48, 48);
		}
	}
	
	void Update(){
		if (M1.timeMode == true){
			if (timer <= Time.time){
				die = true;
				// The death screen shows for one second past the deadline before returning to the
				// menu.
				if (timer <= Time.time - 1){
					Application.LoadLevel("Menu 1");
				}
			}
		}
	
	// Time.time stops while timeScale is 0, so during a pause pauseTime stays ahead of it and
	// paused is not cleared below until Resume zeroes pauseTime.
	if (pauseTime <= Time.time) {
	pauseTime = 0;
	}
		
	if (pauseTime == 0){
		paused = false;
	}
		
	if (Input.GetKeyDown ("mouse 0")){ 
		// The first click opens a 0.3 s window, and a second click inside it pauses, unless the
		// player has died.
		if (paused == false && pauseTime == 0){//if not paused and pause timer isnt active
			pauseTime = Time.time + 0.3f; //activate pause timer
		} else if (paused == false && pauseTime >= Time.time){ //if not paused and pause timer is active
			paused = !die;
	}
	}	
		// Reset every frame, so an unpaused level always runs at normal speed.
		currentTimeScale = 1.0f;
	
	if (paused == true){
		Time.timeScale = 0;
	} 
	if (paused == false){
        Time.timeScale = currentTimeScale;
        }
	//Start Touch Pause Button		
	foreach (Touch aTouch in Input.touches)
	{
		if (guiTexture.HitTest(aTouch.position)){
	}
	}//end touch pause
	//End Touch Pause
	
	//End Pause Code*********************************************************************************
	///*********************************************************************************************
	
	//Roulette Select
	if(roulette == 1 && L1.lOne == false){
		// Each branch loads its level only while that level's static flag is false; otherwise this
		// frame loads nothing and the roll at the end tries another number.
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
	if(roulette == 9 && lNine == false){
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
	if(roulette == 28 && L28.lTwentyEight == false){
		Application.LoadLevel("Level 28");
		}
	if(roulette == 29 && L29.lTwentyNine == false){
		Application.LoadLevel("Level 29");
		}	
	if(roulette == 30 && L30.lThirty == false){
		Application.LoadLevel("Level 30");
		}	
		
	if(lNine == true){
		// Range(1, 31) gives 1 to 30, matching the thirty branches; if every flag is true, the
		// roll repeats each frame without loading.
		roulette = Random.Range(1, 31);
		}
	//End Roulette
		
	
	
	}
	
	
	void OnGUI ()
	{
	GUI.skin = mySkin;
	
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelNine);
	
            // Endless scores one point and loads a random build index from 2 to 86 directly, by
            // index rather than by name.
            if (M1.endless && !die && GUI.Button((Rect)randRect, ninja)) { //Random Level Finished
            	M1.score = M1.score + 1;
                roulette = Random.Range(2, 87);
                Application.LoadLevel(roulette);
            }
            if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja)){
            	Application.LoadLevel("Level 10");
           	}

	// On a 1200x800 screen this button sits at (188, about 678).
	if(!die && GUI.Button(new Rect(Screen.width / 6 - 12, Screen.height / 1.16f - 12, 48, 48), ninja)){ //If Finished
	lNine = true;
	// Only picks the number; the load happens in Update on a later frame.
	roulette = Random.Range(1, 31);
	print(roulette);
	M1.easyDone = M1.easyDone + 1;
		// A timed run needs 30 finished easy levels and an untimed one 14; "Level Complete" is
		// only ever raised here, to 2 or 1, which M1.Start reads to unlock modes.
		if (M1.timeMode == true && M1.easyDone >= 30){
			M1.easyTimed = true;
			if (PlayerPrefs.GetInt("Level Complete") < 2){
			PlayerPrefs.SetInt("Level Complete", 2);
			}
			Application.LoadLevel("Menu 1");
			} else if(M1.timeMode == false && M1.easyDone >= 14){
			M1.easyTimed = true;
			if (PlayerPrefs.GetInt("Level Complete") < 1){
			PlayerPrefs.SetInt("Level Complete", 1);
			}
			Application.LoadLevel("Menu 1");
			}
	}
	
	//Pause Code (GUi)******************************************************************************
	//**********************************************************************************************
	if (paused == true){
	
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);	
		GUI.skin = swordSkin;
		// Clearing pauseTime as well keeps Update from treating the next click as a second tap.
		if(GUI.Button(new Rect(Screen.width/2 - 256 , Screen.height/2 - 48, 512, 48), "Resume")){	
		Time.timeScale = currentTimeScale;
		paused = false;
		pauseTime = 0;
		new WaitForSeconds(0.5f);
		print(paused);

		}
		
		if(GUI.Button(new Rect(Screen.width/2 - 256 , Screen.height/2 + 48, 512, 48), "Main Menu")){
		Application.LoadLevel("Menu 1");
		}
	} else if (paused == false){
        GUI.skin = mySkin;
    }
	//End Pause Code (GUI)
	//*************************************************************************************************
	
	if (die == true){   //If you're out of time: LOSE
	// Drawn last, so it covers the level and every button.
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
		}
	}
	
}
