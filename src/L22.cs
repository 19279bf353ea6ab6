/*
 * Runs one level scene: a full-screen picture with a 48-pixel ninja button in the top-right
 * corner, a 15-second limit in time mode, a double-click pause menu, and a random-position ninja
 * button in endless and gauntlet modes. Pressing the corner button marks L22.lTwentyTwo, adds to
 * M1.easyDone and rolls roulette. From then on, Update loads a random level from 1 to 30 whose
 * static flag is still false, unless the win count sends OnGUI to the menu first. Those static
 * flags outlive scene loads and are read by every level's Update.
 */
using System;
using UnityEngine;

[Serializable]
public class L22 : MonoBehaviour
{
	public Texture levelTwentyTwo;
	public Texture ninja;
	public GUISkin mySkin;
	public GUISkin swordSkin;
	/// <summary>
	/// Level number to jump to; 0 keeps the scene, and 1 to 30 loads that level once its flag is
	/// false.
	/// </summary>
	public int roulette;
	
	[NonSerialized]
	public static bool lTwentyTwo;
	
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	/// <summary>
	/// Stored as object, so OnGUI unboxes it; it is read only under the M1.gauntlet or M1.endless
	/// checks that also guard its assignment in Start.
	/// </summary>
	public object randRect;
	
	public virtual void Start()
	{
		this.roulette = 0;
		this.timer = Time.time + 15;
		this.die = false;
		
		if (M1.gauntlet || M1.endless)
		{
			// x stays in 0 to Screen.width - 50 because the integer maximum is excluded, keeping
			// the whole button on screen.
			this.randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
		}
	}
	
	public virtual void Update()
	{
		// Death needs time mode and an expired timer; the extra second before loading the menu
		// leaves the dead texture showing.
		if (M1.timeMode && !(this.timer > Time.time))
		{
			this.die = true;
			if (!(this.timer > Time.time - 1))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		if (!(this.pauseTime > Time.time))
		{
			this.pauseTime = 0;
		}
		if (this.pauseTime == 0)
		{
			this.paused = false;
		}
		// Two clicks within 0.3 seconds pause the game; a slower second click only opens a new
		// window. The frozen Time.time during a pause keeps pauseTime from expiring.
		if (Input.GetKeyDown("mouse 0"))
		{
			if (!this.paused && this.pauseTime == 0)
			{
				this.pauseTime = Time.time + 0.3f;
			}
			else if (!this.paused && !(this.pauseTime < Time.time))
			{
				this.paused = !this.die;
			}
		}
		this.currentTimeScale = 1;
		if (this.paused)
		{
			Time.timeScale = 0;
		}
		if (!this.paused)
		{
			Time.timeScale = this.currentTimeScale;
		}
		foreach (Touch touch in Input.touches)
		{
			if (!this.paused)
			{
			}
			if (this.guiTexture.HitTest(touch.position))
			{
			}
		}
		// Only the branch matching roulette can fire, and only while that level's flag is false.
		if (this.roulette == 1 && !L1.lOne)
		{
			Application.LoadLevel("Level 1");
		}
		if (this.roulette == 2 && !L2.lTwo)
		{
			Application.LoadLevel("Level 2");
		}
		if (this.roulette == 3 && !L3.lThree)
		{
			Application.LoadLevel("Level 3");
		}
		if (this.roulette == 4 && !L4.lFour)
		{
			Application.LoadLevel("Level 4");
		}
		if (this.roulette == 5 && !L5.lFive)
		{
			Application.LoadLevel("Level 5");
		}
		if (this.roulette == 6 && !L6.lSix)
		{
			Application.LoadLevel("Level 6");
		}
		if (this.roulette == 7 && !L7.lSeven)
		{
			Application.LoadLevel("Level 7");
		}
		if (this.roulette == 8 && !L8.lEight)
		{
			Application.LoadLevel("Level 8");
		}
		if (this.roulette == 9 && !L9.lNine)
		{
			Application.LoadLevel("Level 9");
		}
		if (this.roulette == 10 && !L10.lTen)
		{
			Application.LoadLevel("Level 10");
		}
		if (this.roulette == 11 && !L11.lEleven)
		{
			Application.LoadLevel("Level 11");
		}
		if (this.roulette == 12 && !L12.lTwelve)
		{
			Application.LoadLevel("Level 12");
		}
		if (this.roulette == 13 && !L13.lThirteen)
		{
			Application.LoadLevel("Level 13");
		}
		if (this.roulette == 14 && !L14.lFourteen)
		{
			Application.LoadLevel("Level 14");
		}
		if (this.roulette == 15 && !L15.lFifteen)
		{
			Application.LoadLevel("Level 15");
		}
		if (this.roulette == 16 && !L16.lSixteen)
		{
			Application.LoadLevel("Level 16");
		}
		if (this.roulette == 17 && !L17.lSeventeen)
		{
			Application.LoadLevel("Level 17");
		}
		if (this.roulette == 18 && !L18.lEighteen)
		{
			Application.LoadLevel("Level 18");
		}
		if (this.roulette == 19 && !L19.lNineteen)
		{
			Application.LoadLevel("Level 19");
		}
		if (this.roulette == 20 && !L20.lTwenty)
		{
			Application.LoadLevel("Level 20");
		}
		if (this.roulette == 21 && !L21.lTwentyOne)
		{
			Application.LoadLevel("Level 21");
		}
		if (this.roulette == 22 && !L22.lTwentyTwo)
		{
			Application.LoadLevel("Level 22");
		}
		if (this.roulette == 23 && !L23.lTwentyThree)
		{
			Application.LoadLevel("Level 23");
		}
		if (this.roulette == 24 && !L24.lTwentyFour)
		{
			Application.LoadLevel("Level 24");
		}
		if (this.roulette == 25 && !L25.lTwentyFive)
		{
			Application.LoadLevel("Level 25");
		}
		if (this.roulette == 26 && !L26.lTwentySix)
		{
			Application.LoadLevel("Level 26");
		}
		if (this.roulette == 27 && !L27.lTwentySeven)
		{
			Application.LoadLevel("Level 27");
		}
		if (this.roulette == 28 && !L28.lTwentyEight)
		{
			Application.LoadLevel("Level 28");
		}
		if (this.roulette == 29 && !L29.lTwentyNine)
		{
			Application.LoadLevel("Level 29");
		}
		if (this.roulette == 30 && !L30.lThirty)
		{
			Application.LoadLevel("Level 30");
		}
		// After completion, the roll repeats every frame until it hits an unfinished level.
		if (L22.lTwentyTwo)
		{
			this.roulette = UnityEngine.Random.Range(1, 31);
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = this.mySkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.levelTwentyTwo);
		if (M1.endless)
		{
			if (!this.die && GUI.Button((Rect)this.randRect, this.ninja))
			{
				M1.score += 1;
				this.roulette = UnityEngine.Random.Range(2, 87);
				// Loads a build index from 2 to 86 and adds a point, without checking any level
				// flag.
				Application.LoadLevel(this.roulette);
			}
		}
		if (M1.gauntlet)
		{
			if (!this.die && GUI.Button((Rect)this.randRect, this.ninja))
			{
				Application.LoadLevel("Level 23");
			}
		}
		// At 1024 by 768 this is x 988 and y 3, since 768 / 50 is integer division; the 48-pixel
		// button reaches 1036, so its right 12 pixels lie past the screen edge.
		if (!this.die && GUI.Button(new Rect(Screen.width - 36, Screen.height / 50 - 12, 48, 48), this.ninja))
		{
			L22.lTwentyTwo = true;
			this.roulette = UnityEngine.Random.Range(1, 31);
			print(this.roulette);
			M1.easyDone = M1.easyDone + 1;
			// Reaching 30 wins in time mode, or 14 otherwise, sets easyTimed, raises the saved
			// progress to at least 2 or 1, and returns to the menu.
			if (M1.timeMode && M1.easyDone >= 30)
			{
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 2)
				{
					PlayerPrefs.SetInt("Level Complete", 2);
				}
				Application.LoadLevel("Menu 1");
			}
			else if (!M1.timeMode && M1.easyDone >= 14)
			{
				M1.easyTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 1)
				{
					PlayerPrefs.SetInt("Level Complete", 1);
				}
				Application.LoadLevel("Menu 1");
			}
		}
		if (this.paused)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bamboo);
			GUI.skin = this.swordSkin;
			if (GUI.Button(new Rect(Screen.width / 2 - 512 / 2, Screen.height / 2 - 48, 512, 48), "Resume"))
			{
				// Clearing pauseTime means the next click only opens a new pause window.
				Time.timeScale = this.currentTimeScale;
				this.paused = false;
				this.pauseTime = 0;
				new WaitForSeconds(0.5f);
				print(this.paused);
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 512 / 2, Screen.height / 2 + 48, 512, 48), "Main Menu"))
			{
				Application.LoadLevel("Menu 1");
			}
		}
		else if (!this.paused)
		{
			GUI.skin = this.mySkin;
		}
		// Drawn last, so the dead texture sits over everything on screen.
		if (this.die)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.dead);
		}
	}
}
