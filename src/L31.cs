/*
 * Drives one scene where a full-screen texture is drawn with a 48-pixel ninja button over it, and
 * hitting that button marks the scene done. On a hit, OnGUI sets the static lThirtyOne flag, draws
 * a number from 31 to 60 into roulette and adds one to M1.medDone; it returns to "Menu 1" once
 * that count reaches 30 in time mode or 14 otherwise. Update then reads roulette every frame and
 * loads the matching "Level N" scene only while that level's static flag is still false, redrawing
 * while lThirtyOne is set, so play hops among levels not yet done. Update also runs a 15-second
 * countdown in time mode and a double-click pause that freezes Time.timeScale. M1.endless and
 * M1.gauntlet each add a second, randomly placed ninja button.
 */
using UnityEngine;
using System;

[Serializable]
public class L31 : MonoBehaviour
{
	public Texture levelThirtyOne;
	public Texture ninja;
	public GUISkin mySkin, swordSkin;
	/// <summary>
	/// Start sets this to 0, which matches none of the 31-60 checks in Update, so no scene loads
	/// until the button is hit.
	/// </summary>
	public int roulette;
	/// <summary>
	/// Being static, the flag outlives scene loads for the rest of the session; once it is true,
	/// the roulette checks in L31, L32 and L33 never load Level 31 again.
	/// </summary>
	[NonSerialized]
	public static bool lThirtyOne;
	public bool paused;
	/// <summary>
	/// pauseTime is the end of a 0.3 second double-click window, or 0 when no window is open.
	/// </summary>
	public float currentTimeScale, pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	/// <summary>
	/// Holds a boxed Rect that Start sets only in gauntlet or endless mode; OnGUI unboxes it only
	/// under those same flags.
	/// </summary>
	public object randRect;
	public void Start()
	{
		roulette = 0;
		// Time.time is scaled time, and pausing sets timeScale to 0, so the 15-second countdown
		// halts while paused.
		timer = Time.time + 15;	
		die = false;
		if (M1.gauntlet == true || M1.endless == true)
			randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
	}
	public void Update()
	{
		if (M1.timeMode == true)
		{
			if (timer <= Time.time)
			{	
				die = true;
				// At the deadline, die makes OnGUI hide the buttons and show the dead texture, and
				// the menu loads one second later; for example, with timer at 20 the dead screen
				// shows from 20 to 21.
				if (timer <= Time.time - 1)
					Application.LoadLevel("Menu 1");
			}
		}
		if (pauseTime <= Time.time)
			pauseTime = 0;
		if (pauseTime == 0)
			paused = false;
		// A first click opens a 0.3 second window, and a second click inside it pauses unless die
		// is set. For example, a click at 5.0 sets pauseTime to 5.3, and a click at 5.2 pauses.
		// With time frozen, pauseTime never falls behind Time.time, so the pause lasts until
		// Resume clears it.
		if (Input.GetMouseButtonDown(0))
		{	
			if (paused == false && pauseTime == 0)
				pauseTime = Time.time + .3F;
			else if ((paused == false) && (pauseTime >= Time.time))
				paused = !die;
		}
		currentTimeScale = 1.0F;
		if (paused == true)
			Time.timeScale = 0.0F;
		if (paused == false)
			Time.timeScale = currentTimeScale;
		foreach (Touch touch in Input.touches)
		{
			if (guiTexture.HitTest(touch.position))
			{
			}
		}
		// Each check loads the drawn level only if its static flag is false; when the drawn level
		// is already done, nothing loads here.
		if (roulette == 31 && lThirtyOne == false)
			Application.LoadLevel("Level 31");
		if (roulette == 32 && L32.lThirtyTwo == false)
			Application.LoadLevel("Level 32");
		if (roulette == 33 && L33.lThirtyThree == false)
			Application.LoadLevel("Level 33");
		if (roulette == 34 && L34.lThirtyFour == false)
			Application.LoadLevel("Level 34");
		if (roulette == 35 && L35.lThirtyFive == false)
			Application.LoadLevel("Level 35");
		if (roulette == 36 && L36.lThirtySix == false)
			Application.LoadLevel("Level 36");
		if (roulette == 37 && L37.lThirtySeven == false)
			Application.LoadLevel("Level 37");
		if (roulette == 38 && L38.lThirtyEight == false)
			Application.LoadLevel("Level 38");
		if (roulette == 39 && L39.lThirtyNine == false)
			Application.LoadLevel("Level 39");
		if (roulette == 40 && L40.lForty == false)
			Application.LoadLevel("Level 40");
		if (roulette == 41 && L41.lFortyOne == false)
			Application.LoadLevel("Level 41");
		if (roulette == 42 && L42.lFortyTwo == false)
			Application.LoadLevel("Level 42");
		if (roulette == 43 &&  L43.lFortyThree == false)
			Application.LoadLevel("Level 43");
		if (roulette == 44 && L44.lFortyFour == false)
			Application.LoadLevel("Level 44");
		if (roulette == 45 && L45.lFortyFive == false)
			Application.LoadLevel("Level 45");
		if (roulette == 46 && L46.lFortySix == false)
			Application.LoadLevel("Level 46");
		if (roulette == 47 && L47.lFortySeven == false)
			Application.LoadLevel("Level 47");
		if (roulette == 48 && L48.lFortyEight == false)
			Application.LoadLevel("Level 48");
		if (roulette == 49 && L49.lFortyNine == false)
			Application.LoadLevel("Level 49");
		if (roulette == 50 && L50.lFifty == false)
			Application.LoadLevel("Level 50");
		if (roulette == 51 && L51.lFiftyOne == false)
			Application.LoadLevel("Level 51");
		if (roulette == 52 && L52.lFiftyTwo == false)
			Application.LoadLevel("Level 52");
		if (roulette == 53 && L53.lFiftyThree == false)
			Application.LoadLevel("Level 53");
		if (roulette == 54 && L54.lFiftyFour == false)
			Application.LoadLevel("Level 54");
		if (roulette == 55 && L55.lFiftyFive == false)
			Application.LoadLevel("Level 55");
		if (roulette == 56 && L56.lFiftySix == false)
			Application.LoadLevel("Level 56");
		if (roulette == 57 && L57.lFiftySeven == false)
			Application.LoadLevel("Level 57");
		if (roulette == 58 && L58.lFiftyEight == false)
			Application.LoadLevel("Level 58");
		if (roulette == 59 && L59.lFiftyNine == false)
			Application.LoadLevel("Level 59");
		if (roulette == 60 && L60.lSixty == false)
			Application.LoadLevel("Level 60");
		// Once this level is done, a new number from 31 to 60 is drawn every frame, until one
		// matches a level whose flag is false.
		if (lThirtyOne == true)
			roulette = UnityEngine.Random.Range(31, 61);
	}
	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelThirtyOne);
		if (M1.endless == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
			{
				M1.score += 1;
				// Range's integer maximum is exclusive, so this loads a build index from 2 to 86.
				roulette = UnityEngine.Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
				Application.LoadLevel ("Level 32");
		}
		// The spot scales with the screen; on 1280x720 the button sits near x 1008, y 150.
		if (!die && GUI.Button(new Rect(Screen.width / 1.27F, Screen.height / 4.8F, 48, 48), ninja))
		{
			paused = false;
			lThirtyOne = true;
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			M1.medDone += 1;
			// Time mode needs 30 hits and untimed play needs 14; the saved "Level Complete" value
			// is only ever raised here, to 4 or 3, before the menu loads.
			if (M1.timeMode == true && M1.medDone >= 30)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4)
					PlayerPrefs.SetInt("Level Complete", 4);
				Application.LoadLevel("Menu 1");
			}
			else if (M1.timeMode == false && M1.medDone >= 14)
			{
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 3)
					PlayerPrefs.SetInt("Level Complete", 3);
				Application.LoadLevel("Menu 1");
			}
		}
		// Drawn after the ninja buttons, so the bamboo overlay and the swordSkin buttons appear on
		// top of them.
		if (paused == true)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0;
				new WaitForSeconds(.5F);
				print(paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu"))
				Application.LoadLevel("Menu 1");
		}
		else if (paused == false)
			GUI.skin = mySkin;
		// Drawn last, so the dead texture covers everything, the pause menu included.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
