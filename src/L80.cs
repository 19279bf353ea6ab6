/*
 * Runs one level screen: a full-screen texture with a 48-pixel ninja button that, when hit, sets
 * the static lEighty flag, bumps M1.hardDone and draws a roulette number from 61 to 85. Update
 * then loads "Level N" for that number unless that level's static flag is already set, redrawing
 * until one is free. With M1.timeMode on, a five-second timer kills the round and returns to "Menu
 * 1". A quick double click freezes Time.timeScale, and OnGUI draws the pause menu whose Resume
 * clears that state.
 */
using UnityEngine;

public class L80 : MonoBehaviour {

	public Texture levelEighty;
	public Texture ninja;
	public GUISkin mySkin;	
	public int roulette;
	/// <summary>
	/// Static, so it outlives the scene: once set, any later load of this scene rerolls roulette at
	/// once in Update, and the L81 and L82 roulettes skip Level 80.
	/// </summary>
	public static bool lEighty;
	
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Zero when idle; otherwise the end time of a 0.3-second double-click window opened by a first
	/// click.
	/// </summary>
	public float pauseTime;
	public Texture bamboo;
	
	public float timer;
	public bool die;
	public Texture dead;
	
	public GUISkin swordSkin;
	/// <summary>
	/// A boxed Rect, set in Start only under gauntlet or endless and cast back in OnGUI; the
	/// buttons that use it are drawn only under those same flags.
	/// </summary>
	public object randRect;
	
	void Start() 
	{
		roulette = 0;
		// With Start at t=10, time mode marks the level dead at t=15 and leaves for the menu at
		// t=16.
		timer = Time.time + 5;
		die = false;
		// Random.Range's int maximum is exclusive, so x runs 0..width-50 and the 48-pixel square
		// stays on screen: at 800 wide its right edge is at most 798.
		if(M1.gauntlet || M1.endless)
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
	}
	void Update() 
	{
		// Once the deadline passes, die hides the ninja buttons and blocks pausing; the check
		// against Time.time - 1 waits one more second before loading "Menu 1".
		if(M1.timeMode && !(timer > Time.time))
			{
				die = true;
				if(!(timer > Time.time - 1))
					Application.LoadLevel("Menu 1");
			}
		// Clearing an expired window first lets the next check drop paused, so paused holds only
		// while pauseTime is nonzero. Time.time stops advancing at timeScale 0, so a window opened
		// before pausing never expires and only Resume clears it.
		if(!(pauseTime > Time.time))
			pauseTime = 0;
		
		if(pauseTime == 0)
			paused = false;
	
		
		// Click at t=4.0 sets pauseTime to 4.3; a second click at t=4.2 pauses. A click at t=4.5
		// finds the window already cleared and opens a new one.
		if(Input.GetKeyDown("mouse 0"))
		{
			if(!paused && pauseTime == 0)
			{
				pauseTime = Time.time + 0.3f;
			}
			else if(!paused && !(pauseTime < Time.time))
				paused = !die;
		}
		
		// Reset every frame, so unpausing always restores normal speed.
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
		
		// Acts on a number drawn in OnGUI on an earlier pass: a match whose flag is still false
		// loads that level. Level 80 never matches, because lEighty is already true when the
		// number is drawn.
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
		if(roulette == 80 && !lEighty)
			Application.LoadLevel("Level 80");
		if(roulette == 81 && !L81.lEightyOne)
			Application.LoadLevel("Level 81");
		if(roulette == 82 && !L82.lEightyTwo)
			Application.LoadLevel("Level 82");
		if(roulette == 83 && !L83.lEightyThree)
			Application.LoadLevel("Level 83");
		if(roulette == 84 && !L84.lEightyFour)
			Application.LoadLevel("Level 84");
		if(roulette == 85 && !L85.lEightyFive)
			Application.LoadLevel("Level 85");
		// While lEighty is set, a fresh number is drawn every frame, so a draw landing on an
		// already-flagged level is retried on the next Update.
		if(lEighty)
			roulette = Random.Range(61, 86);
	}
	
	void OnGUI()
	{
		// Reset each pass because the pause menu switches to swordSkin.
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), levelEighty);
		
		// Endless mode adds a point and loads a random build index from 2 to 86, not a named
		// scene.
		if(M1.endless &&
			!die && GUI.Button((Rect)randRect, ninja))
		{			
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// Gauntlet mode moves straight on to "Level 81" without touching roulette or hardDone.
		if(M1.gauntlet &&
			!die && GUI.Button((Rect)randRect, ninja))
		Application.LoadLevel("Level 81");
		
		// At 1280x720 the target sits at x=1244, y=480, so only 36 of its 48 pixels are inside the
		// screen.
		if(!die && GUI.Button(new Rect( Screen.width - 36, Screen.height/1.5f, 48, 48), ninja))
		{
			lEighty = true;
			roulette = Random.Range(61, 86);
			paused = false;
			// Twenty-five hits in time mode, or twelve otherwise, end the run. The saved "Level
			// Complete" value is only ever raised, to 6 or 5; a missing key reads as 0. Below the
			// threshold, Update's roulette picks the next level.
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
		// Drawn after the level and buttons so the bamboo overlay covers them.
		if(paused)
		{
			GUI.DrawTexture(new Rect( 0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if(GUI.Button(new Rect( Screen.width/2-256, Screen.height/2-48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				// The window froze along with time; leaving it set would let the next click pause
				// again at once.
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
		
		// Drawn last so the death texture covers everything, the pause menu included.
		if(die)
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), dead);
	}
}
