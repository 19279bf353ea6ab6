/*
 * Runs one hard-tier level scene: a full-screen picture hides a small ninja button. A click marks
 * level 73 as done, adds one to M1.hardDone, and then either finishes the run or hands play to an
 * unfinished level from 61 to 85. Update handles the time-mode countdown, a double-click pause and
 * loading the rolled level. OnGUI draws the scene and sets the flag and roulette value that Update
 * then reads. The static lSeventyThree flag survives scene loads, so the other level scripts can
 * avoid this level once it is done.
 */
using UnityEngine;

[System.Serializable]
public class L73 : MonoBehaviour {
	
public Texture levelSeventyThree;
public Texture ninja;
public GUISkin mySkin;
/// <summary>
/// Start sets 0, which matches none of the checks. A value from 61 to 85 set in OnGUI picks the
/// next level.
/// </summary>
public int roulette;
/// <summary>
/// Static, so it keeps its value after the scene changes. The other scripts read it to skip Level
/// 73, and Update rerolls while it is true.
/// </summary>
[System.NonSerialized]
public static bool lSeventyThree = false;

//Bamboo pause things
public bool paused;
public float currentTimeScale;
/// <summary>
/// Either 0, meaning no window is open, or the Time.time by which a second click must land to
/// pause.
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
/// A boxed Rect that is created only in gauntlet or endless mode. OnGUI casts it back only under
/// those mode checks.
/// </summary>
public object randRect;

	public void Start ()
	{
		roulette = 0;
		// Five seconds to find the ninja in time mode. die is set at the deadline, and the menu
		// loads one second later.
		timer = Time.time + 5;
		die = false;
		if (M1.gauntlet || M1.endless)
		{
		// Random.Range with integers excludes the top value, so the 48-pixel button never crosses
		// the right or bottom edge.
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
			
		// When the window expires it resets to 0, and the next line then clears paused.
		if (pauseTime <= Time.time)
			pauseTime = 0;
			
		if (pauseTime == 0)
			paused = false;	//Makes sure the game is NOT paused if the game hasn't just been unpaused
			
		// A click opens a 0.3 s window and a second click inside it pauses. A click at t=2.0
		// followed by one at 2.25 pauses the game.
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
	
		// Reset to 1 every frame, so unpausing always returns to normal speed.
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
		
			// Each level loads only if its own done flag is still false. Otherwise nothing loads,
			// and the roll at the end tries a new number.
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
			
			if (roulette == 71 && L71.lSeventyOne == false)
			{
				Application.LoadLevel("Level 71");
			}
			
			if (roulette == 72 && L72.lSeventyTwo == false)
			{
				Application.LoadLevel("Level 72");
			}
			
			if (roulette == 73 && lSeventyThree == false)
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
			
			// Rerolls 61 to 85 every frame once this level is done, until one of the checks above
			// finds an unfinished level.
			if (lSeventyThree == true)
			{
				roulette = Random.Range(61, 86);
			}
		
	}

	public void OnGUI ()
	{	
		GUI.skin = mySkin;
		
		GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), levelSeventyThree);
					
		if (M1.endless)
		{
			if (!die && GUI.Button ((Rect)randRect, ninja))
			{
				M1.score++;
				// Integer range 2 to 86, passed on as a build index.
				roulette = Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
			
		if (M1.gauntlet)
		{		
			if (!die && GUI.Button ((Rect)randRect, ninja))
			{
				// In gauntlet mode this level always leads to Level 74.
				Application.LoadLevel("Level 74");
			}
		}
		
		// Hiding spot for this level. At 1920x1080 it is about (1670, 360).
		if (!die && GUI.Button (new Rect(Screen.width/1.15f,Screen.height/3,48,48), ninja))
		{
			lSeventyThree = true;
			roulette = Random.Range(61, 86);
			paused = false;
			M1.hardDone++;
			
			// The run ends at 25 clears in time mode or 12 otherwise. The saved progress is raised
			// to 6 or 5, but never lowered.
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
		
		// Drawn last, so the death picture covers the level and any pause overlay.
		if (die == true)	//When the timer runs out, this fires
		{
			GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), dead);//Display a death screen			
		}
		
	}
}
