/*
 * Handles one level scene in the same way as L31 and L32, with its ninja button placed by dividing
 * the screen size and its done state kept in the static lThirtyThree. Hitting the button sets that
 * flag, draws roulette from 31 to 60 and increments M1.medDone; enough hits send play back to
 * "Menu 1". Each frame, Update loads the drawn level if its flag is clear and otherwise redraws.
 * In gauntlet mode the random button moves on to "Level 34", and in endless mode it loads a random
 * build index. Time mode adds a 15-second limit, and a quick double click pauses by setting
 * Time.timeScale to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class L33 : MonoBehaviour
{
	public Texture levelThirtyThree;
	public Texture ninja;
	public GUISkin mySkin, swordSkin;
	/// <summary>
	/// It starts at 0 so none of the 31-60 checks fire until the button has been hit.
	/// </summary>
	public int roulette;
	/// <summary>
	/// Static, so it holds for the whole session across scene loads; the shown roulette checks stop
	/// loading Level 33 once it is true.
	/// </summary>
	[NonSerialized]
	public static bool lThirtyThree;
	public bool paused;
	/// <summary>
	/// pauseTime marks when the current double-click window closes; 0 means no window is open.
	/// </summary>
	public float currentTimeScale, pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	/// <summary>
	/// A boxed Rect that is assigned and unboxed only when gauntlet or endless mode is on.
	/// </summary>
	public object randRect;
	public void Start()
	{
		roulette = 0;
		// While paused, Time.time does not move, so the 15-second limit is measured in unpaused
		// play.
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
				// The dead screen shows for one second of game time after the limit is reached,
				// and then the menu loads.
				if (timer <= Time.time - 1)
					Application.LoadLevel("Menu 1");
			}
		}
		if (pauseTime <= Time.time)
			pauseTime = 0;
		if (pauseTime == 0)
			paused = false;
		// The first click arms a window 0.3 seconds long, and a second click before it closes
		// pauses, unless die is set. For example, clicks at 3.0 and 3.1 pause, while clicks at 3.0
		// and 3.4 only open a new window. While time is frozen the window cannot expire.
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
		if (roulette == 31 && L31.lThirtyOne == false)
			Application.LoadLevel("Level 31");
		if (roulette == 32 && L32.lThirtyTwo == false)
			Application.LoadLevel("Level 32");
		// Once this level is done, its own flag is true, so a draw of 33 loads nothing.
		if (roulette == 33 && lThirtyThree == false)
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
		// A fresh draw each frame after completion repeats until one of the checks above finds a
		// level that is not done.
		if (lThirtyThree == true)
			roulette = UnityEngine.Random.Range(31, 61);
	}
	public void OnGUI()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelThirtyThree);
		if (M1.endless == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
			{
				M1.score += 1;
				// Random.Range with ints excludes the maximum, so the build index runs from 2 to
				// 86.
				roulette = UnityEngine.Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet == true)
		{
			if (!die && GUI.Button((Rect) randRect, ninja))
				Application.LoadLevel ("Level 34");
		}
		// The position scales with the screen: on 1280x720 the button sits near x 1196, y 424,
		// close to the right edge.
		if (!die && GUI.Button(new Rect(Screen.width / 1.07F, Screen.height / 1.7F, 48, 48), ninja))
		{
			paused = false;
			lThirtyThree = true;
			roulette = UnityEngine.Random.Range(31, 61);
			print(roulette);
			M1.medDone += 1;
			// After 30 hits in time mode or 14 otherwise, medTimed is set and "Level Complete" is
			// lifted to 4 or 3 if it is lower.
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
		// Coming after the ninja buttons, the pause overlay and its swordSkin buttons draw over
		// them.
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
		// The dead texture is drawn last, so nothing appears above it.
		if (die == true)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
	}
}
