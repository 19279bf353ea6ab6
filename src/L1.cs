/*
 * Runs one hidden-object scene: the player hunts for a 48-pixel ninja button over a full-screen
 * picture, and a find sends play to a random unvisited level. Update runs the timed countdown, the
 * double-click pause and the load chain, while OnGUI draws the scene, the mode buttons and the
 * overlays. The two share roulette, paused, pauseTime and die, so the next Update acts on a find
 * made in OnGUI. The static lOne flag and the M1 counters outlive scene loads.
 */
using UnityEngine;

public class L1 : MonoBehaviour 
{
	public Texture levelOne;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette = 0;
	/// <summary>
	/// Static, so it survives scene loads; once it is set, the chains in L1, L10 and L11 skip Level
	/// 1 and this scene's Update rerolls every frame.
	/// </summary>
	public static bool lOne = false;
	public bool paused = false;
	public float currentTimeScale = 0f;
	public float tapTimeWindow = 0f;
	public float tapCount = 0f;
	public float pauseTime = 0f;
	public Texture bamboo;
	public float timer = 0;
	public bool die = false;
	public Texture dead;
	public GameObject blossom;
	
	// Use this for initialization
	void Start () 
	{
		roulette = 0;
		// Example: starting at Time.time 4 gives a deadline of 19, and each timed find adds 1.5 s.
		timer = Time.time + 15;
		die = false;

		if (M1.gauntlet || M1.endless) 
		{
			// Int Random.Range excludes its upper bound, so x runs from 0 to Screen.width - 50 and
			// the 48-pixel square stays inside the screen; y works the same way.
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
		}
	}
	
	/// <summary>
	/// Unity calls this when a press lands on this object's collider; it spawns a blossom at that
	/// point.
	/// </summary>
	void OnMouseDown() 
	{
		print("made");
		Vector3 mousePos = Input.mousePosition;
		mousePos.z = 0;
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePos);
		Instantiate(blossom, objPosition, Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Past the deadline, die blocks the ninja buttons and pausing, and one second later the
		// menu loads. Example: timer 19 sets die at 19 and loads Menu 1 at 20.
		if (M1.timeMode && timer <= Time.time) 
		{
			die = true;
			
			if(timer <= Time.time-1)
			{
				Application.LoadLevel("Menu 1");
			}
		}
		
		// While paused, timeScale 0 stops Time.time, so the deadline stays ahead of it and the
		// pause holds until Resume clears pauseTime.
		if (pauseTime <= Time.time)
		{
			pauseTime = 0;
		}
		
		if (pauseTime == 0)
		{
			paused = false;
		}
		
		// A first click arms a 0.3 s window, and a second click inside it pauses unless die is
		// set. Example: clicks at 5.0 and 5.2 pause; a click at 5.4 finds the window already reset
		// to 0 above and arms a new one.
		if (Input.GetKeyDown("mouse 0"))
		{
			if(paused == false)
			{
				if (pauseTime == 0)
				{
					pauseTime = Time.time + 0.3f;
					
					//blossom
					Vector3 mousePos = Input.mousePosition;
					mousePos.z = 0;
					Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePos);
					Instantiate(blossom, objPosition, Quaternion.identity);
				}
				
				else if (paused == false && pauseTime >= Time.time)
				{
					paused = !die;
				}
		
			}
		}
		
		currentTimeScale = 1f;

		if (paused == true)
		{
			Time.timeScale = 0;
		}
		
		if (paused == false)
		{
			Time.timeScale = currentTimeScale;
		}
		
		foreach (Touch touch in Input.touches)
		{	
			if (guiTexture.HitTest(touch.position)) //if the player touches the screen...
			{
				
			}	
		}
		
		// roulette is 0 until a find, so nothing loads before then. A pick that is already visited
		// loads nothing here and is rolled again below.
		if (roulette == 1 && lOne == false) 
		{	
			Application.LoadLevel("Level 1");
		}
		if (roulette == 2 && L2.lTwo == false) 
		{	
			Application.LoadLevel("Level 2");
		}
		if (roulette == 3 && L3.lThree == false) 
		{	
			Application.LoadLevel("Level 3");
		}
		if (roulette == 4 && L4.lFour == false) 
		{	
			Application.LoadLevel("Level 4");
		}
		if (roulette == 5 && L5.lFive == false) 
		{	
			Application.LoadLevel("Level 5");
		}
		if (roulette == 6 && L6.lSix == false) 
		{	
			Application.LoadLevel("Level 6");
		}
		if (roulette == 7 && L7.lSeven == false) 
		{	
			Application.LoadLevel("Level 7");
		}
		if (roulette == 8 && L8.lEight == false) 
		{	
			Application.LoadLevel("Level 8");
		}
		if (roulette == 9 && L9.lNine == false) 
		{	
			Application.LoadLevel("Level 9");
		}
		if (roulette == 10 && L10.lTen == false) 
		{	
			Application.LoadLevel("Level 10");
		}
		if (roulette == 11 && L11.lEleven == false) 
		{	
			Application.LoadLevel("Level 11");
		}
		if (roulette == 12 && L12.lTwelve == false) 
		{	
			Application.LoadLevel("Level 12");
		}
		if (roulette == 13 && L13.lThirteen == false) 
		{	
			Application.LoadLevel("Level 13");
		}
		if (roulette == 14 && L14.lFourteen == false) 
		{	
			Application.LoadLevel("Level 14");
		}
		if (roulette == 15 && L15.lFifteen == false) 
		{	
			Application.LoadLevel("Level 15");
		}
		if (roulette == 16 && L16.lSixteen == false) 
		{	
			Application.LoadLevel("Level 16");
		}
		if (roulette == 17 && L17.lSeventeen == false) 
		{	
			Application.LoadLevel("Level 17");
		}
		if (roulette == 18 && L18.lEighteen == false) 
		{	
			Application.LoadLevel("Level 18");
		}
		if (roulette == 19 && L19.lNineteen == false) 
		{	
			Application.LoadLevel("Level 19");
		}
		if (roulette == 20 && L20.lTwenty == false) 
		{	
			Application.LoadLevel("Level 20");
		}
		if (roulette == 21 && L21.lTwentyOne == false) 
		{	
			Application.LoadLevel("Level 21");
		}
		if (roulette == 22 && L22.lTwentyTwo == false) 
		{	
			Application.LoadLevel("Level 22");
		}
		if (roulette == 23 && L23.lTwentyThree == false) 
		{	
			Application.LoadLevel("Level 23");
		}
		if (roulette == 24 && L24.lTwentyFour == false) 
		{	
			Application.LoadLevel("Level 24");
		}
		if (roulette == 25 && L25.lTwentyFive == false) 
		{	
			Application.LoadLevel("Level 25");
		}
		if (roulette == 26 && L26.lTwentySix == false) 
		{	
			Application.LoadLevel("Level 26");
		}
		if (roulette == 27 && L27.lTwentySeven == false) 
		{	
			Application.LoadLevel("Level 27");
		}
		if (roulette == 28 && L28.lTwentyEight == false) 
		{	
			Application.LoadLevel("Level 28");
		}
		if (roulette == 29 && L29.lTwentyNine == false) 
		{	
			Application.LoadLevel("Level 29");
		}
		if (roulette == 30 && L30.lThirty == false) 
		{	
			Application.LoadLevel("Level 30");
		}
		
		// The roll comes after the checks, so each new pick is tested on the next frame.
		// Range(1,31) gives 1 to 30.
		if (lOne == true)
		{
			roulette = Random.Range(1, 31);
		}
	}
	
	/// <summary>
	/// Holds a boxed Rect that is set only in Start, in gauntlet or endless mode; the casts in
	/// OnGUI come after the mode checks, so they run only in those modes.
	/// </summary>
	public object randRect;
	
	void OnGUI() 
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), levelOne);
		
		// Loads by build index, not by name; Range(2,87) gives 2 to 86.
		if(M1.endless == true && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score += 1;
			roulette = Random.Range(2,87);
			//danger wild life dont change these values
			Application.LoadLevel(roulette);
		}
		
		// Goes straight to Level 2 without setting lOne or counting a find.
		if(M1.gauntlet == true && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 2");
		}
		
		// Screen.width / 35 is integer division: at 1280 x 720, x = 36 - 12 = 24 and y = 480 - 12
		// = 468.
		if(!die && GUI.Button(new Rect(Screen.width / 35 - 12, Screen.height / 1.5f - 12, 48, 48), ninja))
		{
			paused = false;
			lOne = true;
			roulette = Random.Range (1 , 31);	
			print(roulette);
			M1.easyDone += 1;
			
			if(M1.timeMode == true)
			{
				timer+= 1.5f;
			}
			
			// A run ends at 30 finds in timed mode or 14 otherwise; the saved Level Complete value
			// is only raised, to 2 or 1, so a better earlier result is kept.
			if (M1.timeMode == true && M1.easyDone >= 30)
			{
				M1.easyTimed = true;
				
				if (PlayerPrefs.GetInt("Level Complete") < 2)
				{
					PlayerPrefs.SetInt("Level Complete", 2);
				}
				
				Application.LoadLevel("Menu 1");
			}
			
			if(M1.timeMode != true && M1.easyDone >= 14)
			{
				M1.easyTimed = true;
				
				if (PlayerPrefs.GetInt("Level Complete") < 1)
				{
					PlayerPrefs.SetInt("Level Complete", 1);
				}
				
				Application.LoadLevel("Menu 1");
			}
				
		}

	// Resume restores timeScale and clears both pause fields, so the next click starts a fresh
	// window.
	if (paused == true)
	{
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			
			if (GUI.Button(new Rect((Screen.width/2) - 256, (Screen.height/2) - 48, 512, 48), "Resume")) 
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(0.5f);
				print(paused);
				
			}
			
			if (GUI.Button(new Rect((Screen.width/2) - 256, (Screen.height/2) + 48, 512, 48), "Main Menu")) 
			{
				Application.LoadLevel("Menu 1");
			}
	}

	else if (paused == false) GUI.skin = mySkin;
		
	// Drawn last, so the dead texture covers everything until the menu loads.
	if (die == true) 
	{ 
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), dead);
	}
	}
}
