/*
 * Runs one level scene: a full-screen picture with a 48-pixel ninja button. Clicking it marks the
 * level done in a static flag, adds to M1.medDone, and either ends the run at the menu or draws a
 * number in roulette. Update turns that number into a load of an unfinished level from 31 to 60,
 * drawing again each frame until one is found. A double click within 0.3 seconds pauses by setting
 * Time.timeScale to 0, and OnGUI's Resume button undoes it. In time mode, die is set after 15
 * seconds, which blocks buttons and pausing and returns to the menu a second later.
 */
using UnityEngine;
[System.Serializable]
public class L56 : MonoBehaviour {
public Texture levelFiftySix;
public Texture ninja;
public GUISkin mySkin;
public int roulette;
[System.NonSerialized]
public static bool lFiftySix = false;
public bool paused = false;
public float currentTimeScale;
public float pauseTime = 0;
public Texture bamboo;
public float timer;
public bool die = false;
public Texture dead;
public GUISkin swordSkin;
/// <summary>
/// Boxed Rect, set only in gauntlet or endless mode; OnGUI unboxes it only under those same flags.
/// </summary>
public object randRect;
void Start () 
{
	roulette = 0;
	timer = Time.time + 15;
	die = false;
	if (M1.gauntlet || M1.endless)
	{
		// Integer Random.Range excludes its maximum, so x lies in 0..Screen.width-50 and the
		// 48-pixel button stays fully on screen.
		randRect = new Rect(Random.Range(0,Screen.width-49),Random.Range(0,Screen.height-49),48,48);
	}
}
void Update () 
{
    // Past the deadline die is set at once and the menu loads a second later: a Start at Time.time
    // 10 gives die at 25 and the load at 26.
    if (M1.timeMode && timer <= Time.time)
    {
		die = true;
    	if (timer <= Time.time-1)
    	{
    		Application.LoadLevel("Menu 1");
    	}
    }
	if(pauseTime <= Time.time)
    {
    	pauseTime = 0;
    }
    // While paused, Time.time stops advancing, so pauseTime never expires and the pause holds
    // until Resume zeroes it.
    if ( pauseTime == 0)
    {
    	paused = false;
    }
    //if we click twice quickly enable the pause menu
    if (Input.GetKeyDown("mouse 0"))
    {
        if (paused == false && pauseTime == 0)
    	{
    		// A first click at 5.0 opens a window ending at 5.3.
    		pauseTime = Time.time +0.3f;
    	}
        //if the second click comes before pauseTime runs out then it actually pauses the game
        else if (paused == false && pauseTime >= Time.time)
      	{
        	// Because expired windows are cleared above, this test only fails while already
        	// paused; a second click at 5.2 pauses unless die is set.
        	paused = !die;
    	}
  	}
   	//sets the current timeScale to a default of 1
  	currentTimeScale = 1;
	
  	//stop the game while paused
	if (paused == true)
  	{
		Time.timeScale = 0;
	}
 	//if the game is not paused then return the timeScale to the current timeScale so that the game can play
  	if (paused == false)
  	{
		Time.timeScale = currentTimeScale;
	}
   	//this for lop is going to check all our touches from touch1,2,3...
	foreach (Touch touch in Input.touches)
  	{
  		if (!paused)
  		{
  		}
  		if (guiTexture.HitTest(touch.position))
		{
  		}
	}
	// A number drawn in OnGUI is checked in the next frame's Update; the 0 set in Start matches
	// nothing.
	if (roulette == 31 && L31.lThirtyOne == false){Application.LoadLevel("Level 31");}
	if (roulette == 32 && L32.lThirtyTwo == false){Application.LoadLevel("Level 32");}
	if (roulette == 33 && L33.lThirtyThree == false){Application.LoadLevel("Level 33");}
	if (roulette == 34 && L34.lThirtyFour == false){Application.LoadLevel("Level 34");}
	if (roulette == 35 && L35.lThirtyFive == false){Application.LoadLevel("Level 35");}
	if (roulette == 36 && L36.lThirtySix == false){Application.LoadLevel("Level 36");}
	if (roulette == 37 && L37.lThirtySeven == false){Application.LoadLevel("Level 37");}
	if (roulette == 38 && L38.lThirtyEight == false){Application.LoadLevel("Level 38");}
	if (roulette == 39 && L39.lThirtyNine == false){Application.LoadLevel("Level 39");}
	if (roulette == 40 && L40.lForty == false){Application.LoadLevel("Level 40");}
	if (roulette == 41 && L41.lFortyOne == false){Application.LoadLevel("Level 41");}
	if (roulette == 42 && L42.lFortyTwo == false){Application.LoadLevel("Level 42");}
	if (roulette == 43 && L43.lFortyThree == false){Application.LoadLevel("Level 43");}
	if (roulette == 44 && L44.lFortyFour == false){Application.LoadLevel("Level 44");}
	if (roulette == 45 && L45.lFortyFive == false){Application.LoadLevel("Level 45");}
	if (roulette == 46 && L46.lFortySix == false){Application.LoadLevel("Level 46");}
	if (roulette == 47 && L47.lFortySeven == false){Application.LoadLevel("Level 47");}
	if (roulette == 48 && L48.lFortyEight == false){Application.LoadLevel("Level 48");}
	if (roulette == 49 && L49.lFortyNine == false){Application.LoadLevel("Level 49");}
	if (roulette == 50 && L50.lFifty == false){Application.LoadLevel("Level 50");}
	if (roulette == 51 && L51.lFiftyOne == false){Application.LoadLevel("Level 51");}
	if (roulette == 52 && L52.lFiftyTwo == false){Application.LoadLevel("Level 52");}
	if (roulette == 53 && L53.lFiftyThree == false){Application.LoadLevel("Level 53");}
	if (roulette == 54 && L54.lFiftyFour == false){Application.LoadLevel("Level 54");}
	if (roulette == 55 && L55.lFiftyFive == false){Application.LoadLevel("Level 55");}
	if (roulette == 56 && lFiftySix == false){Application.LoadLevel("Level 56");}
	if (roulette == 57 && L57.lFiftySeven == false){Application.LoadLevel("Level 57");}
	if (roulette == 58 && L58.lFiftyEight == false){Application.LoadLevel("Level 58");}
	if (roulette == 59 && L59.lFiftyNine == false){Application.LoadLevel("Level 59");}
	if (roulette == 60 && L60.lSixty == false){Application.LoadLevel("Level 60");}
	// A draw that lands on a level already marked done loads nothing, and the next frame draws
	// again from 31..60.
	if (lFiftySix)
	{
		roulette = Random.Range(31,61);
	}
}
void OnGUI () 
{
	GUI.skin = mySkin;
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height) , levelFiftySix, ScaleMode.StretchToFill, true, 0);
	if (M1.endless)
	{
		// Endless mode scores a point and loads a random build index from 2 to 86.
		if (!die && GUI.Button(new Rect(((Rect)randRect).x,((Rect)randRect).y, 48,48),ninja))
		{
			M1.score ++;
			roulette = Random.Range(2,87);
		    Application.LoadLevel(roulette);
		}
	}
	if (M1.gauntlet)
	{
		// Gauntlet mode skips the roulette and goes straight to the next level in order.
		if (!die && GUI.Button(new Rect(((Rect)randRect).x, ((Rect)randRect).y, 48,48),ninja))
		{
			Application.LoadLevel("Level 57");
		}
	}
	// On a 1920x1080 screen this button sits near (519, 327).
	if (!die && GUI.Button(new Rect(Screen.width/3.7f, Screen.height/3.3f, 48,48),ninja))
	{
		paused = false;
		lFiftySix = true;
		roulette = Random.Range(31,61);
		print (roulette);
		
				// Time mode ends the run at 30 completions, otherwise at 14; these branches only
				// raise "Level Complete", to 4 or 3, never lower it.
				M1.medDone ++;
				if (M1.timeMode && M1.medDone >= 30)
				{
					M1.medTimed = true;
					if (PlayerPrefs.GetInt("Level Complete") < 4)
					{
						PlayerPrefs.SetInt("Level Complete", 4);
					}
					Application.LoadLevel("Menu 1");
				}
				else if (!M1.timeMode && M1.medDone >= 14)
				{
					M1.medTimed = true;
					if (PlayerPrefs.GetInt("Level Complete") < 3)
					{
						PlayerPrefs.SetInt("Level Complete", 3);
					}
					Application.LoadLevel("Menu 1");
				}
	}
	if (paused)
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height) , bamboo, ScaleMode.StretchToFill, true, 0);
		GUI.skin = swordSkin;
		if (GUI.Button(new Rect((Screen.width /2) - 256, (Screen.height/2) - 48, 512, 48), "Resume"))
		{
			// Zeroing pauseTime closes the old window, so the next click starts a fresh one
			// instead of pausing again at once.
			Time.timeScale = currentTimeScale;
			paused = false;
	  		pauseTime = 0;
  			print(paused);
		}
		if (GUI.Button(new Rect((Screen.width /2) - 256, (Screen.height/2) + 48, 512, 48), "Main Menu"))
		{
			Application.LoadLevel("Menu 1");
		}
	}
	else if (!paused){ GUI.skin = mySkin;}
	if (die)
	{
		// Drawn last, so the death picture covers the level and any pause menu until the menu
		// loads.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height) , dead, ScaleMode.StretchToFill, true, 0);
	}
}
}
