/*
 * Runs one hidden-object scene: finding the 48-pixel ninja over the full-screen picture sets the
 * static lTen flag, counts the find on M1 and rolls roulette, and Update turns that roll into a
 * level load on a later frame. Update also runs the timed countdown and the double-click pause,
 * while OnGUI draws the picture, the mode buttons and the pause and death overlays. Once time runs
 * out, die stops finds and pausing.
 */
using UnityEngine;

public class L10 : MonoBehaviour 
{
	public Texture levelTen;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	public int roulette = 0;
	/// <summary>
	/// Static and set on a find, so the load chains skip Level 10 from then on, even across scene
	/// loads.
	/// </summary>
	public static bool lTen = false;
	public bool paused = false;
	public float currentTimeScale = 0f;
	public float pauseTime = 0f;
	public Texture bamboo;
	public float timer = 0;
	public bool die = false;
	public Texture dead;

	
	// Use this for initialization
	void Start () 
	{
		roulette = 0;
		// Example: a scene starting at Time.time 6 runs out at 21; finds here do not extend it.
		timer = Time.time + 15;
		die = false;

		if (M1.gauntlet == true || M1.endless) 
		{
			// The int bounds are exclusive, so the square's left edge runs from 0 to Screen.width
			// - 50 and the square stays fully on screen.
			randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// At the deadline die is set, and the menu loads once Time.time is a second past it, e.g.
		// die at 21 and Menu 1 at 22.
		if (M1.timeMode && timer <= Time.time) 
		{
			die = true;
			if(timer <= Time.time-1)
			{
				Application.LoadLevel("Menu 1");
			}
		}
		
		if (pauseTime <= Time.time)
		{
			pauseTime = 0;
		}
		
		if (pauseTime == 0)
		{
			paused = false;
		}
		
		// Double-click pause: a click with no pending window arms one for 0.3 s, and another click
		// before it ends pauses unless die is set. With timeScale 0, Time.time stops, so the
		// window never expires while paused.
		if (Input.GetKeyDown("mouse 0"))
		{
			if(paused == false)
			{
				if (pauseTime == 0)
				{
					pauseTime = Time.time + 0.3f;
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
		
		// Idle while roulette is 0. After a find, the picked level loads only if its flag is still
		// false; a visited pick, this level included, matches nothing and is rerolled at the end
		// of Update for the next frame.
		if (roulette == 1 && L1.lOne == false) 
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
		if (roulette == 10 && lTen == false) 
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
		
		if (lTen == true) 
		{
			roulette = Random.Range (1 , 31);
		}
	}
	
	/// <summary>
	/// Boxed Rect assigned only in Start, for gauntlet or endless mode; each cast below sits behind
	/// its mode check.
	/// </summary>
	public object randRect;
	
	void OnGUI() 
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), levelTen);
		
		if(M1.endless == true && !die && GUI.Button((Rect)randRect, ninja))
		{
			M1.score += 1;
			// Endless mode loads by build index; Range(2,87) returns 2 to 86.
			roulette = Random.Range(2,87);
			//danger wild life dont change these values
			Application.LoadLevel(roulette);
		}
		
		// Gauntlet mode leaves lTen and the counters alone and moves on to Level 11.
		if(M1.gauntlet == true && !die && GUI.Button((Rect)randRect, ninja))
		{
			Application.LoadLevel("Level 11");
		}
		
		// Integer width division: at 1280 x 720, x = 85 - 12 = 73 and y = 537.3 - 12 = 525.3.
		if(!die && GUI.Button(new Rect(Screen.width / 15 - 12, Screen.height / 1.34f - 12, 48, 48), ninja))
		{
			lTen = true;
			roulette = Random.Range (1 , 31);	
			print(roulette);
			M1.easyDone += 1;
			
			// The run ends at 30 finds in timed mode or 14 otherwise; Level Complete is only
			// raised, never lowered.
			if (M1.timeMode == true && M1.easyDone >= 30)
			{
				M1.easyTimed = true;
				
				if (PlayerPrefs.GetInt("Level Complete") < 2)
				{
					PlayerPrefs.SetInt("Level Complete", 2);
				}
				
				Application.LoadLevel("Menu 1");
			}
			
			if (M1.timeMode == false && M1.easyDone >= 14)
			{
				M1.easyTimed = true;
				
				if (PlayerPrefs.GetInt("Level Complete") < 1)
				{
					PlayerPrefs.SetInt("Level Complete", 1);
				}
				
				Application.LoadLevel("Menu 1");
			}
				
		}

	if (paused == true)
	{
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			
			if (GUI.Button(new Rect((Screen.width/2) - 256, (Screen.height/2) - 48, 512, 48), "Resume")) 
			{
				// pauseTime is left set here, and Update clears it once Time.time passes it.
				Time.timeScale = currentTimeScale;
				paused = false;
				new WaitForSeconds(0.5f);
				print(paused);
				
			}
			
			if (GUI.Button(new Rect((Screen.width/2) - 256, (Screen.height/2) + 48, 512, 48), "Main Menu")) 
			{
				Application.LoadLevel("Menu 1");
			}
	}

	else if (paused == false) GUI.skin = mySkin;
		
	// Drawn last, so it covers the scene during the second before the menu loads.
	if (die == true) 
	{ 
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), dead);
	}
	}
}
