/*
 * Drives one level screen whose ninja button sets the static lEightyOne flag, counts toward
 * M1.hardDone and picks a roulette number in 61..85. Update turns that number into a "Level N"
 * load, skipping levels whose flags are set and redrawing each frame until a free one comes up. In
 * time mode the round dies after five seconds and returns to "Menu 1" a second later. A double
 * click within 0.3 seconds freezes time, and OnGUI's pause menu resumes play or leaves.
 */
using UnityEngine;

public class L81 : MonoBehaviour {

	public Texture levelEightyOne;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Static and never cleared here: after the first hit, every return to this scene rerolls and
	/// leaves at once, and the L80 and L82 roulettes no longer choose Level 81.
	/// </summary>
	public static bool lEightyOne;
	
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Holds the end of the double-click window, or 0 when no window is open.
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
		// Time mode kills the level five seconds after Start, then loads the menu one second after
		// that.
		timer = Time.time + 5;
		die = false;
		// The exclusive int maximum keeps the 48-pixel square fully on screen.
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
		// An expired window is cleared before paused is checked, so paused drops as soon as the
		// window is gone. While paused, frozen time keeps the window open until Resume clears it.
		if(!(pauseTime > Time.time))
			pauseTime = 0;
		
		if(pauseTime == 0)
			paused = false;
	
		
		// A second click before pauseTime passes pauses the game, unless die is set.
		if(Input.GetKeyDown("mouse 0"))
		{
			if(!paused && pauseTime == 0)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if(!paused && !(pauseTime < Time.time))
				paused = !die;
		}
		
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
		
		// Loads the first level matching roulette whose flag is false. Roulette is 0 until the
		// ninja is hit, so nothing matches before then.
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
		if(roulette == 81 && !lEightyOne)
			Application.LoadLevel("Level 81");
		if(roulette == 82 && !L82.lEightyTwo)
			Application.LoadLevel("Level 82");
		if(roulette == 83 && !L83.lEightyThree)
			Application.LoadLevel("Level 83");
		if(roulette == 84 && !L84.lEightyFour)
			Application.LoadLevel("Level 84");
		if(roulette == 85 && !L85.lEightyFive)
			Application.LoadLevel("Level 85");
		// Redraws every frame while lEightyOne is set, retrying until a level with a clear flag is
		// hit.
		if(lEightyOne)
			roulette = Random.Range(61, 86);
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), levelEightyOne);
		
		// Endless mode scores a point and jumps to build index 2..86.
		if(M1.endless &&
			!die && GUI.Button((Rect)randRect, ninja))
		{			
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode continues to "Level 82".
		if(M1.gauntlet &&
			!die && GUI.Button((Rect)randRect, ninja))
		Application.LoadLevel("Level 82");
		
		// Screen.width/67 is integer division, so at 1280x720 the target sits at x=19, y=150.
		if(!die && GUI.Button(new Rect( Screen.width/67, Screen.height/4.8f, 48, 48), ninja))
		{
			lEightyOne = true;
			roulette = Random.Range(61, 86);
			paused = false;
			// A hit that reaches 25 in time mode or 12 otherwise raises "Level Complete" to at
			// least 6 or 5 and returns to the menu. Otherwise roulette, already set, drives the
			// next load.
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
		// The bamboo overlay and the swordSkin buttons sit above the level because they are drawn
		// after it.
		if(paused)
		{
			GUI.DrawTexture(new Rect( 0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if(GUI.Button(new Rect( Screen.width/2-256, Screen.height/2-48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// Without clearing it, the still-open window would let the next click pause again
				// straight away.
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
		
		// The death texture is drawn on top of everything else.
		if(die)
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), dead);
	}
}
