/*
 * Runs one hidden-ninja scene. Each GUI pass draws the full-screen picture with a 48-pixel ninja
 * button on it. Clicking the button sets this scene's static flag and rolls a number from 31 to
 * 60, and Update loads "Level N" for that number on a later frame. Update also runs the 15-second
 * countdown in M1.timeMode and a double-click pause that stops the time scale. OnGUI draws the
 * pause menu and the death image over the scene.
 */
using UnityEngine;

[System.Serializable]
public class L42 : MonoBehaviour
{
	
	public Texture levelFortyTwo;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Static, so the value survives scene loads and is read by the other level scripts' roulette
	/// checks. Only the ninja click below sets it true.
	/// </summary>
	[System.NonSerialized]
	public static bool lFortyTwo = false;
	
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	
	public float timer;
	public bool die;
	public Texture dead;
	public GUISkin swordSkin;
	public object randRect;
	
	public void Start()
	{
		roulette = 0;
		// In time mode, Update sets die once Time.time reaches this value, then loads the menu one
		// second later.
		timer = Time.time + 15;
		die = false;
		// randRect is assigned only here, and OnGUI casts it only behind the same endless or
		// gauntlet checks, so a null cast is not reached. Int Random.Range excludes its maximum,
		// so the 48-pixel square stays on screen.
		if(M1.gauntlet || M1.endless)
		randRect = new Rect(Random.Range(0,Screen.width - 49),Random.Range(0,Screen.height - 49),48,48);
	}

	public void Update()
	{
		if(M1.timeMode && timer <= Time.time)
		{
			die = true;
			if (timer <= Time.time - 1)
			{
				Application.LoadLevel("Menu 1");
			}
		}
		
		// A first click opens a 0.3-second window and a second click inside it pauses. For
		// example, clicks at 10.0 and 10.2 set pauseTime to 10.3 and then paused to true. With
		// timeScale at 0, Time.time stops, so pauseTime never expires and the pause holds until
		// Resume clears it.
		if(pauseTime <= Time.time)
		{
			pauseTime = 0;
		}
		if(pauseTime == 0)
		{
			paused = false;
		}
		if (Input.GetKeyDown ("mouse 0")) 
		{
			if(!paused && pauseTime == 0)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if (!paused && pauseTime >= Time.time)
			{
				paused = !die;
			}
		}	
		currentTimeScale = 1;
		if(paused) Time.timeScale = 0;
		if(!paused) Time.timeScale = currentTimeScale;
		
		foreach (Touch t in Input.touches)
		{
			if (guiTexture.HitTest(t.position))
			{
			}
		}
		// roulette stays 0 until the ninja click, so none of these fire before it. If the roll
		// names a level whose flag is already set, nothing loads, and the reroll at the end gives
		// a fresh value to test on the next frame.
		if(roulette == 31 && !L31.lThirtyOne)Application.LoadLevel("Level 31");
		if(roulette == 32 && !L32.lThirtyTwo)Application.LoadLevel("Level 32");
		if(roulette == 33 && !L33.lThirtyThree)Application.LoadLevel("Level 33");
		if(roulette == 34 && !L34.lThirtyFour)Application.LoadLevel("Level 34");
		if(roulette == 35 && !L35.lThirtyFive)Application.LoadLevel("Level 35");
		if(roulette == 36 && !L36.lThirtySix)Application.LoadLevel("Level 36");
		if(roulette == 37 && !L37.lThirtySeven)Application.LoadLevel("Level 37");
		if(roulette == 38 && !L38.lThirtyEight)Application.LoadLevel("Level 38");
		if(roulette == 39 && !L39.lThirtyNine)Application.LoadLevel("Level 39");
		if(roulette == 40 && !L40.lForty)Application.LoadLevel("Level 40");
		if(roulette == 41 && !L41.lFortyOne)Application.LoadLevel("Level 41");
		if(roulette == 42 && !lFortyTwo)Application.LoadLevel("Level 42");
		if(roulette == 43 && !L43.lFortyThree)Application.LoadLevel("Level 43");
		if(roulette == 44 && !L44.lFortyFour)Application.LoadLevel("Level 44");
		if(roulette == 45 && !L45.lFortyFive)Application.LoadLevel("Level 45");
		if(roulette == 46 && !L46.lFortySix)Application.LoadLevel("Level 46");
		if(roulette == 47 && !L47.lFortySeven)Application.LoadLevel("Level 47");
		if(roulette == 48 && !L48.lFortyEight)Application.LoadLevel("Level 48");
		if(roulette == 49 && !L49.lFortyNine)Application.LoadLevel("Level 49");
		if(roulette == 50 && !L50.lFifty)Application.LoadLevel("Level 50");
		if(roulette == 51 && !L51.lFiftyOne)Application.LoadLevel("Level 51");
		if(roulette == 52 && !L52.lFiftyTwo)Application.LoadLevel("Level 52");
		if(roulette == 53 && !L53.lFiftyThree)Application.LoadLevel("Level 53");
		if(roulette == 54 && !L54.lFiftyFour)Application.LoadLevel("Level 54");
		if(roulette == 55 && !L55.lFiftyFive)Application.LoadLevel("Level 55");
		if(roulette == 56 && !L56.lFiftySix)Application.LoadLevel("Level 56");
		if(roulette == 57 && !L57.lFiftySeven)Application.LoadLevel("Level 57");
		if(roulette == 58 && !L58.lFiftyEight)Application.LoadLevel("Level 58");
		if(roulette == 59 && !L59.lFiftyNine)Application.LoadLevel("Level 59");
		if(roulette == 60 && !L60.lSixty)Application.LoadLevel("Level 60");
		if(lFortyTwo)roulette = Random.Range(31,61);
	}

	public void OnGUI ()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelFortyTwo);
		
		if(M1.endless && !die && GUI.Button((Rect)randRect,ninja))
		{
			M1.score += 1;
			// Int Random.Range excludes 87, so this loads a build index from 2 to 86.
			roulette = Random.Range(2,87);
			Application.LoadLevel(roulette);
		}
		
		if(M1.gauntlet && !die && GUI.Button((Rect)randRect,ninja))
		{
			Application.LoadLevel("Level 43");			
		}
		
		// Screen.width/16 is integer division, so at 1920x1080 the button sits at about (120,
		// 568).
		if(!die && GUI.Button(new Rect(Screen.width/16,Screen.height/1.9f, 48, 48),ninja))
		{
	
			paused = false;
			lFortyTwo = true;
			roulette = Random.Range(31,61);
			print(roulette);
			M1.medDone += 1;
			// When M1.medDone reaches 30 in time mode, or 14 otherwise, the run returns to the
			// menu. The saved "Level Complete" value is only raised here, never lowered. Otherwise
			// Update consumes the roll from above on the next frame.
			if(M1.timeMode && M1.medDone >= 30)
			{
				M1.medTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 4)
				PlayerPrefs.SetInt("Level Complete",4);
				Application.LoadLevel("Menu 1");
			}
			else if(!M1.timeMode && M1.medDone >= 14)
			{
				M1.medTimed = true;
				if(PlayerPrefs.GetInt("Level Complete") < 3)
				PlayerPrefs.SetInt("Level Complete",3);
				Application.LoadLevel("Menu 1");
			}
			
		}
		if(paused)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bamboo);
			GUI.skin = swordSkin;
			// Clearing pauseTime keeps Update's pauseTime == 0 check holding paused false after
			// resuming.
			if(GUI.Button(new Rect(Screen.width/2 - 256,Screen.height/2 - 48, 512, 48),"Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				print(paused);
			}
			if(GUI.Button(new Rect(Screen.width/2 - 256,Screen.height/2 + 48, 512, 48),"Main Menu"))
			{
				Application.LoadLevel("Menu 1");
			}
			
		}
		else if (!paused)
		{
			GUI.skin = mySkin;
		}
		
		// Drawn last, so the death image covers the scene and its buttons during the final second
		// before Update loads the menu.
		if(die)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),dead);
		}
	}
}
