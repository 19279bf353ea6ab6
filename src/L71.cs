/*
 * Runs one hard-tier level scene: a full-screen picture hides a small ninja button. Clicking it
 * marks level 71 as done, adds one to M1.hardDone, and either ends the run or sends play on to an
 * unfinished level between 61 and 85. Update runs the time-mode countdown, a double-click pause
 * and the hand-off to the rolled level. OnGUI draws the scene, handles the buttons, and sets the
 * flags and roulette value that the next Update reads. The static lSeventyOne flag lasts across
 * scene loads, so the other level scripts can check it.
 */
using UnityEngine;

[System.Serializable]
public class L71 : MonoBehaviour {
	
public Texture levelSeventyOne;
public Texture ninja;
public GUISkin mySkin;
/// <summary>
/// Level number chosen once this level is cleared. Start sets it to 0, which matches none of the
/// checks in Update, so nothing loads until OnGUI sets it to a value from 61 to 85.
/// </summary>
public int roulette;
/// <summary>
/// Static, so it keeps its value when another scene loads. Once it is true, Update rerolls roulette
/// every frame, and the other level scripts skip Level 71.
/// </summary>
[System.NonSerialized]
public static bool lSeventyOne = false;

//Bamboo pause things
public bool paused;
public float currentTimeScale;
/// <summary>
/// End of the double-click window. 0 means no window is open; any other value is the Time.time by
/// which a second click must arrive.
/// </summary>
public float pauseTime;
public Texture bamboo;

//Timey wimey stuff
public float timer;
public bool die;
public Texture dead;

//Skins
public GUISkin swordSkin;
/// <summary>
/// Holds a boxed Rect that is set only in gauntlet or endless mode. OnGUI unboxes it only inside
/// those same mode checks.
/// </summary>
public object randRect;

	public void Start ()
	{
		roulette = 0;
		// In time mode the player has five seconds from scene start. Update sets die at that
		// moment and goes back to the menu one second later.
		timer = Time.time + 5;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
		// Integer Random.Range leaves out its upper bound, so x runs from 0 to width-50 and the
		// 48-pixel button stays fully on screen. At 800 wide, x is 0 to 750.
		randRect = new Rect(Random.Range(0, Screen.width - 49), Random.Range(0, Screen.height - 49), 48, 48);
		}
	}
	
	public void Update ()
	{
		if (M1.timeMode)
		{		
			if (timer <= Time.time)
			{
				die = true;
				
				if (timer <= Time.time - 1)
				{
				Application.LoadLevel("Menu 1");
				}
			}		
		}
			
		// An expired window is closed here, and the next line drops any pause along with it. A
		// pause therefore lasts only while pauseTime stays ahead of Time.time.
		if (pauseTime <= Time.time)
			pauseTime = 0;
			
		if (pauseTime == 0)
			paused = false;	//Makes sure the game is NOT paused if the game hasn't just been unpaused
			
		// The first click opens a 0.3 s window and a click inside it pauses. A click at t=10.0
		// sets pauseTime to 10.3, and another click at 10.2 sets paused.
		if (Input.GetKeyDown("mouse 0"))
		{
			if (!paused && pauseTime == 0)
				{
					pauseTime = Time.time + 0.3f;
				}
			
			else if (!paused && pauseTime >= Time.time)	//If the game has not been paused and the time required between pausing is NOT met
			{
				paused = !die;	//Pause the game, unless dead
			}
		}		
	
		currentTimeScale = 1;
		if (paused)
			{
				Time.timeScale = 0;	//Pause the game
			}	
			
		if (!paused)
			Time.timeScale = currentTimeScale;	//Unpause the game	
				
		foreach (Touch touch in Input.touches)
		{
			guiTexture.HitTest(touch.position);
		}
		
			// Each check loads the rolled level only if that level's static done flag is still
			// false. If the flag is true, nothing loads, and the reroll at the end tries again
			// next frame.
			if (roulette == 61 && L61.lSixtyOne == false)
			{
				Application.LoadLevel("Level 61");
			}
			
			if (roulette == 62 && L62.lSixtyTwo == false)
			{
				Application.LoadLevel("Level 62");
			}
			
			if (roulette == 63 && L63.lSixtyThree == false)
			{
				Application.LoadLevel("Level 63");
			}
			
			if (roulette == 64 && L64.lSixtyFour == false)
			{
				Application.LoadLevel("Level 64");
			}
			
			if (roulette == 65 && L65.lSixtyFive == false)
			{
				Application.LoadLevel("Level 65");
			}
			
			if (roulette == 66 && L66.lSixtySix == false)
			{
				Application.LoadLevel("Level 66");
			}
			
			if (roulette == 67 && L67.lSixtySeven == false)
			{
				Application.LoadLevel("Level 67");
			}
			
			if (roulette == 68 && L68.lSixtyEight == false)
			{
				Application.LoadLevel("Level 68");
			}
			
			if (roulette == 69 && L69.lSixtyNine == false)
			{
				Application.LoadLevel("Level 69");
			}
			
			if (roulette == 70 && L70.lSeventy == false)
			{
				Application.LoadLevel("Level 70");
			}
			
			if (roulette == 71 && lSeventyOne == false)
			{
				Application.LoadLevel("Level 71");
			}
			
			if (roulette == 72 && L72.lSeventyTwo == false)
			{
				Application.LoadLevel("Level 72");
			}
			
			if (roulette == 73 && L73.lSeventyThree == false)
			{
				Application.LoadLevel("Level 73");
			}
			
			if (roulette == 74 && L74.lSeventyFour == false)
			{
				Application.LoadLevel("Level 74");
			}
			
			if (roulette == 75 && L75.lSeventyFive == false)
			{
				Application.LoadLevel("Level 75");
			}
			
			if (roulette == 76 && L76.lSeventySix == false)
			{
				Application.LoadLevel("Level 76");
			}
			
			if (roulette == 77 && L77.lSeventySeven == false)
			{
				Application.LoadLevel("Level 77");
			}
			
			if (roulette == 78 && L78.lSeventyEight == false)
			{
				Application.LoadLevel("Level 78");
			}
			
			if (roulette == 79 && L79.lSeventyNine == false)
			{
				Application.LoadLevel("Level 79");
			}
			
			if (roulette == 80 && L80.lEighty == false)
			{
				Application.LoadLevel("Level 80");
			}
			
			if (roulette == 81 && L81.lEightyOne == false)
			{
				Application.LoadLevel("Level 81");
			}
			
			if (roulette == 82 && L82.lEightyTwo == false)
			{
				Application.LoadLevel("Level 82");
			}
			
			if (roulette == 83 && L83.lEightyThree == false)
			{
				Application.LoadLevel("Level 83");
			}
			
			if (roulette == 84 && L84.lEightyFour == false)
			{
				Application.LoadLevel("Level 84");
			}
			
			if (roulette == 85 && L85.lEightyFive == false)
			{
				Application.LoadLevel("Level 85");
			}
			
			// Rolls 61 to 85 every frame after this level is cleared, until a roll matches an
			// unfinished level above.
			if (lSeventyOne == true)
			{
				roulette = Random.Range(61, 86);
			}
		
	}

	public void OnGUI ()
	{	
		GUI.skin = mySkin;
		
		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), levelSeventyOne);
		
				//Gauntlet and Endless
		if (M1.endless)
		{
			if (!die && GUI.Button ((Rect)randRect, ninja))
			{
				M1.score++;
				// With integers this gives 2 to 86, which is used as a build index rather than a
				// scene name.
				roulette = Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
			
		if (M1.gauntlet)
		{		
			if (!die && GUI.Button ((Rect)randRect, ninja))
			{
				Application.LoadLevel("Level 72");
			}
		}
		
		// Fixed hiding spot for this level, scaled to the screen. At 1920x1080 it sits at about
		// (64, 794).
		if (!die && GUI.Button (new Rect(Screen.width / 30,Screen.height / 1.36f,48,48), ninja))
		{
			lSeventyOne = true;
			roulette = Random.Range(61, 86);
			paused = false;
			M1.hardDone++;
			
			// Time mode needs 25 clears and saves progress 6; otherwise 12 clears save 5. The
			// saved value is written only when it is lower.
			if (M1.timeMode && M1.hardDone >= 25)
			{
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 6)
				{
					PlayerPrefs.SetInt("Level Complete", 6);
				}
				Application.LoadLevel("Menu 1");
			}
			
			else if (!M1.timeMode && M1.hardDone >= 12)
			{
				M1.hardTimed = true;
			if (PlayerPrefs.GetInt("Level Complete") < 5)
				{
					PlayerPrefs.SetInt("Level Complete", 5);
				}
				Application.LoadLevel("Menu 1");
			}
				
		}
		
		if (paused)
		{
			GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), bamboo);	//Bamboo for the pause menu!!
			
			GUI.skin = swordSkin;	//Apply the skin
			
			if(GUI.Button(new Rect(Screen.width/2-256,Screen.height/2-48,512,48), "Resume"))
			{					
				Time.timeScale = currentTimeScale;	//Unpause the game
				paused = false;	//Make sure you are not thinking the game is still paused
				// With pauseTime at 0, the next Update keeps paused false and timeScale at 1.
				pauseTime = 0;	//Reset the pausing time
				print(paused);	//Check the paused repaused
				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-256,Screen.height/2+48,512,48), "Main Menu"))
			{			
				Application.LoadLevel("Menu 1");
			}
			
		}
		
		else if (!paused)
		{
			GUI.skin = mySkin;
		}
		
		// Drawn last, so the death picture covers everything. The ninja buttons are already hidden
		// once die is set.
		if (die == true)	//When the timer runs out, this fires
		{
			GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), dead);//Display a death screen			
		}
		
	}
}
