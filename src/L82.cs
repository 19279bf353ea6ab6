/*
 * Handles one level: the background texture plus a ninja button that, when hit, sets the static
 * lEightyTwo flag, raises M1.hardDone and draws a roulette number from 61 to 85. Each Update loads
 * the matching "Level N" if that level's static flag is clear; otherwise the number is redrawn
 * next frame. M1.timeMode gives five seconds before die is set and one more before "Menu 1". A
 * double click within 0.3 seconds sets Time.timeScale to 0 and shows a pause menu drawn by OnGUI.
 */
using UnityEngine;

public class L82 : MonoBehaviour {

	public Texture levelEightyTwo;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Static, so after the first hit any revisit to this scene rerolls at once in Update, and the
	/// L80 and L81 roulettes skip Level 82.
	/// </summary>
	public static bool lEightyTwo;
	
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Nonzero only during an open double-click window, and then it holds that window's end time.
	/// </summary>
	public float pauseTime;
	public Texture bamboo;
	
	public float timer;
	public bool die;
	public Texture dead;
	
	public GUISkin swordSkin;
	public object randRect;
	
	void Start() 
	{
		roulette = 0;
		// Example: Start at t=3 gives a deadline of t=8, with the menu load at t=9.
		timer = Time.time + 5;
		die = false;
		// x and y stay within 0..size-50 so the 48-pixel button is never clipped.
		if(M1.gauntlet || M1.endless)
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
	}
	void Update() 
	{
		if(M1.timeMode && !(timer > Time.time))
			{
				die = true;
				if(!(timer > Time.time - 1))
					Application.LoadLevel("Menu 1");
			}
		// An expired window resets pauseTime to 0, and that reset then clears paused. Frozen time
		// while paused keeps the window alive until Resume zeroes it.
		if(!(pauseTime > Time.time))
			pauseTime = 0;
		
		if(pauseTime == 0)
			paused = false;
	
		
		// Example: click at t=2.0 opens a window to 2.3; another click at t=2.1 pauses; a click at
		// t=2.6 starts a new window instead.
		if(Input.GetKeyDown("mouse 0"))
		{
			if(!paused && pauseTime == 0)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if(!paused && !(pauseTime < Time.time))
				paused = !die;
		}
		
		// Forced back to 1 every frame, so resuming restores normal speed.
		currentTimeScale = 1;
		
		if(paused)
			Time.timeScale = 0;
		if(!paused)
			Time.timeScale = currentTimeScale;		
		
		foreach(Touch touch in Input.touches)
		{			
			if(!paused)
			{

			}
			if(guiTexture.HitTest(touch.position))
			{


			}
		}
		
		// The first case whose number matches and whose flag is still false loads its level. Level
		// 82 is never chosen from here, because lEightyTwo is set before roulette is drawn.
		if(roulette == 61 && !L61.lSixtyOne)
			Application.LoadLevel("Level 61");
		if(roulette == 62 && !L62.lSixtyTwo)
			Application.LoadLevel("Level 62");
		if(roulette == 63 && !L63.lSixtyThree)
			Application.LoadLevel("Level 63");
		if(roulette == 64 && !L64.lSixtyFour)
			Application.LoadLevel("Level 64");
		if(roulette == 65 && !L65.lSixtyFive)
			Application.LoadLevel("Level 65");
		if(roulette == 66 && !L66.lSixtySix)
			Application.LoadLevel("Level 66");
		if(roulette == 67 && !L67.lSixtySeven)
			Application.LoadLevel("Level 67");
		if(roulette == 68 && !L68.lSixtyEight)
			Application.LoadLevel("Level 68");
		if(roulette == 69 && !L69.lSixtyNine)
			Application.LoadLevel("Level 69");
		if(roulette == 70 && !L70.lSeventy)
			Application.LoadLevel("Level 70");
		if(roulette == 71 && !L71.lSeventyOne)
			Application.LoadLevel("Level 71");
		if(roulette == 72 && !L72.lSeventyTwo)
			Application.LoadLevel("Level 72");
		if(roulette == 73 && !L73.lSeventyThree)
			Application.LoadLevel("Level 73");
		if(roulette == 74 && !L74.lSeventyFour)
			Application.LoadLevel("Level 74");
		if(roulette == 75 && !L75.lSeventyFive)
			Application.LoadLevel("Level 75");
		if(roulette == 76 && !L76.lSeventySix)
			Application.LoadLevel("Level 76");
		if(roulette == 77 && !L77.lSeventySeven)
			Application.LoadLevel("Level 77");
		if(roulette == 78 && !L78.lSeventyEight)
			Application.LoadLevel("Level 78");
		if(roulette == 79 && !L79.lSeventyNine)
			Application.LoadLevel("Level 79");
		if(roulette == 80 && !L80.lEighty)
			Application.LoadLevel("Level 80");
		if(roulette == 81 && !L81.lEightyOne)
			Application.LoadLevel("Level 81");
		if(roulette == 82 && !lEightyTwo)
			Application.LoadLevel("Level 82");
		if(roulette == 83 && !L83.lEightyThree)
			Application.LoadLevel("Level 83");
		if(roulette == 84 && !L84.lEightyFour)
			Application.LoadLevel("Level 84");
		if(roulette == 85 && !L85.lEightyFive)
			Application.LoadLevel("Level 85");
		// Keeps redrawing every frame until the number lands on a level that is still unflagged.
		if(lEightyTwo)
			roulette = Random.Range(61, 86);
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), levelEightyTwo);
		
		// Endless mode: one point, then a random build index from 2 to 86.
		if(M1.endless &&
			!die && GUI.Button((Rect)randRect, ninja))
		{			
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode continues to "Level 83".
		if(M1.gauntlet &&
			!die && GUI.Button((Rect)randRect, ninja))
		Application.LoadLevel("Level 83");
		
		// Both divisions are float here: at 1280x720 the target is at x=1000, y≈464.5.
		if(!die && GUI.Button(new Rect( Screen.width/1.28f, Screen.height/1.55f, 48, 48), ninja))
		{
			lEightyTwo = true;
			roulette = Random.Range(61, 86);
			paused = false;
			// At 25 hits in time mode or 12 otherwise the run ends and the saved "Level Complete"
			// rises to at least 6 or 5. Short of that, Update's roulette chooses the next level.
			M1.hardDone++;
			if(M1.timeMode && M1.hardDone >= 25)
				{
					M1.hardTimed = true;
					if(PlayerPrefs.GetInt("Level Complete") < 6)
						PlayerPrefs.SetInt("Level Complete", 6);
					Application.LoadLevel("Menu 1");
				}
			else if(!M1.timeMode && M1.hardDone >= 12)
				{
					M1.hardTimed = true;
					if(PlayerPrefs.GetInt("Level Complete") < 5)
						PlayerPrefs.SetInt("Level Complete", 5);
					Application.LoadLevel("Menu 1");
				}
		}
		// Drawn after the level so the pause screen hides it and its buttons.
		if(paused)
		{
			GUI.DrawTexture(new Rect( 0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if(GUI.Button(new Rect( Screen.width/2-256, Screen.height/2-48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// Zeroing the window that froze with time stops the next click from pausing again
				// immediately.
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print(paused);
			}

			if(GUI.Button(new Rect( Screen.width/2-256, Screen.height/2+48, 512, 48), "Main Menu"))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		else if(!paused)
			GUI.skin = mySkin;
		
		// Drawn last so the death texture overlays everything.
		if(die)
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), dead);
	}
}
