/*
 * Drives a single hidden-ninja scene. OnGUI paints the background and a 48-pixel ninja button, and
 * a click on it sets lFortyThree and picks a roulette value from 31 to 60. Update then turns that
 * value into a "Level N" load, skipping levels whose flags are already set. Update also owns the
 * 15-second time-mode countdown and a double-click pause, and OnGUI draws the pause and death
 * overlays.
 */
using UnityEngine;

[System.Serializable]
public class L43 : MonoBehaviour
{
	
	public Texture levelFortyThree;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Kept static so that it outlives scene loads and the other level scripts can test it in their
	/// roulette chains. Only the ninja click sets it.
	/// </summary>
	[System.NonSerialized]
	public static bool lFortyThree = false;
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
		// Gives 15 seconds in time mode. When Time.time reaches timer, die turns on, and one
		// second after that Update returns to "Menu 1".
		timer = Time.time + 15;
		die = false;
		// randRect is left null outside endless and gauntlet, and OnGUI casts it only under those
		// same flags. The ranges exclude their maximum, which keeps the 48-pixel square inside the
		// screen.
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
		
		// The pause needs two clicks within 0.3 seconds. For example, a click at 5.0 sets
		// pauseTime to 5.3, and a click at 5.1 sets paused. Time.time then freezes at timeScale 0,
		// so pauseTime is never reached and only Resume, by zeroing it, ends the pause.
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
		// Nothing here fires while roulette is 0, which holds until the ninja click. A roll that
		// hits an already-set flag loads nothing, and the reroll at the bottom supplies a new
		// number for the next frame.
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
		if(roulette == 42 && !L42.lFortyTwo)Application.LoadLevel("Level 42");
		if(roulette == 43 && !lFortyThree)Application.LoadLevel("Level 43");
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
		if(lFortyThree)roulette = Random.Range(31,61);
	}

	public void OnGUI ()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelFortyThree);
		
		if(M1.endless && !die && GUI.Button((Rect)randRect,ninja))
		{
			M1.score += 1;
			// The upper bound 87 is excluded, so build indices 2 through 86 can load.
			roulette = Random.Range(2,87);
			Application.LoadLevel(roulette);
		}
		
		if(M1.gauntlet && !die && GUI.Button((Rect)randRect,ninja))
		{
			Application.LoadLevel("Level 44");			
		}
		
		// At 1920x1080 the button's top-left is (480, 800).
		if(!die && GUI.Button(new Rect(Screen.width/4,Screen.height/1.35f, 48, 48),ninja))
		{
	
			paused = false;
			lFortyThree = true;
			roulette = Random.Range(31,61);
			print(roulette);
			M1.medDone += 1;
			// The run ends at 30 in time mode or 14 otherwise, and the stored "Level Complete"
			// value can only rise. Below those counts, the roll waits for Update on the next
			// frame.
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
			// Zeroing pauseTime stops Update from re-arming the pause, because its pauseTime == 0
			// check then forces paused false.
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
		
		// Painted after everything else, so the death image hides the scene during the last second
		// of time mode.
		if(die)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),dead);
		}
	}
}
