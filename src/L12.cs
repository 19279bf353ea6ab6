/*
 * Draws a full-screen texture with a 48-pixel button showing the ninja texture, and clicking that
 * button marks this scene as cleared in the static flag lTwelve, adds one to M1.easyDone, and
 * either returns to "Menu 1" once enough clears are counted or picks another scene by number.
 * OnGUI handles the clicks, while Update performs the scene jump by reading the roulette value
 * OnGUI wrote and rerolling it each frame until it names a scene whose flag is still false. Update
 * also runs a 15-second countdown in timed mode and a double-click pause that sets Time.timeScale
 * to 0, which OnGUI draws and undoes through its Resume button.
 */
using System;
using UnityEngine;

[Serializable]
public class L12 : MonoBehaviour
{
    /// <summary>
    /// Full-screen background, drawn first in every OnGUI pass so all buttons and overlays sit on
    /// top of it.
    /// </summary>
    public Texture levelTwelve;
    public Texture ninja;
    public GUISkin mySkin;
    public GUISkin swordSkin;
    /// <summary>
    /// 0 means no jump is pending; 1 to 30 names "Level n" for Update to load; in endless mode it
    /// briefly holds a build index from 2 to 86.
    /// </summary>
    public int roulette;
    [NonSerialized]
    public static bool lTwelve = false;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// 0 when idle, otherwise the Time.time at which the current 0.3-second double-click window
    /// closes.
    /// </summary>
    public float pauseTime;
    public Texture bamboo;
    /// <summary>
    /// Time.time deadline for timed mode, set 15 seconds after Start.
    /// </summary>
    public float timer;
    /// <summary>
    /// Set when the deadline passes; it hides every ninja button, blocks pausing and covers the
    /// screen with the dead texture.
    /// </summary>
    public bool die;
    public Texture dead;
    /// <summary>
    /// Holds a boxed Rect only when Start ran in gauntlet or endless mode; OnGUI casts it only
    /// behind a check of those same modes.
    /// </summary>
    public object randRect;
    
    public virtual void Start()
    {
        // Starting at 0 keeps the jump chain in Update idle until a click sets a value.
        this.roulette = 0;
        this.timer = Time.time + 15;
        this.die = false;
        if (M1.gauntlet || M1.endless)
        {
            // Random.Range with int bounds excludes the maximum, so x runs from 0 to Screen.width
            // - 50; on an 800-pixel-wide screen the button starts at most at 750 and ends at 798,
            // fully on screen.
            this.randRect = new Rect(UnityEngine.Random.Range(0, Screen.width - 49), UnityEngine.Random.Range(0, Screen.height - 49), 48, 48);
        }
    }
    
    public virtual void Update()
    {
        // Time.time stops advancing while timeScale is 0, so a pause also freezes this countdown.
        if (M1.timeMode && this.timer <= Time.time)
        {
            this.die = true;
            // The dead overlay shows for one second before the menu loads: with timer 20, die is
            // set at 20 and "Menu 1" loads at 21.
            if (this.timer <= Time.time - 1) Application.LoadLevel("Menu 1");
        }
        // An unused click window expires here; while paused, Time.time is frozen, so pauseTime
        // stays ahead of it and paused remains true until Resume clears pauseTime.
        if (this.pauseTime <= Time.time)
        {
            this.pauseTime = 0;
        }
        if (this.pauseTime == 0)
        {
            this.paused = false;
        }
        if (Input.GetKeyDown("mouse 0"))
        {
            // A first click opens a 0.3-second window, and a second click inside it pauses unless
            // die is set. Example: a click at 5.0 sets pauseTime to 5.3 and a click at 5.2 pauses;
            // a click at 5.4 instead finds the window reset to 0 and opens a new one.
            if (!this.paused && this.pauseTime == 0)
            {
                this.pauseTime = Time.time + 0.3f;
            }
            else if (!this.paused && this.pauseTime >= Time.time)
            {
                this.paused = !this.die;
            }
        }
        // Always 1, so leaving the pause restores normal speed.
        this.currentTimeScale = 1;
        if (this.paused)
        {
            Time.timeScale = 0;
        }
        if (!this.paused)
        {
            Time.timeScale = this.currentTimeScale;
        }
        foreach (Touch currentTouch in Input.touches)
        {
            if (this.guiTexture.HitTest(currentTouch.position))
            {
            }
        }
        // roulette n loads "Level n" only while that scene's static flag is false; a value naming
        // a cleared scene, this one included, loads nothing.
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
        // The reroll runs after the chain, so a roll that hit a cleared scene is replaced and
        // tested again next frame until it names an uncleared one.
        if (L12.lTwelve)
        {
            this.roulette = UnityEngine.Random.Range(1, 31);
        }
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = this.mySkin;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.levelTwelve);
        // Endless mode: each hit on the randomly placed button scores a point and loads a build
        // index from 2 to 86, bypassing the flag checks.
        if (M1.endless && !this.die && GUI.Button((Rect)this.randRect, this.ninja))
        {
            M1.score++;
            this.roulette = UnityEngine.Random.Range(2, 87);
            Application.LoadLevel(this.roulette);
        }
        // Gauntlet mode: the randomly placed button leads straight to "Level 13".
        if (M1.gauntlet && !this.die && GUI.Button((Rect)this.randRect, this.ninja))
        {
            Application.LoadLevel("Level 13");
        }
        // Flush with the right edge at y = Screen.height / 3 - 12 using integer division; on
        // 1280x720 it sits at (1232, 228).
        if (!this.die && GUI.Button(new Rect(Screen.width - 48, Screen.height / 3 - 12, 48, 48), this.ninja))
        {
            // Setting the flag before rolling starts the per-frame reroll in Update, so this scene
            // is never picked again.
            L12.lTwelve = true;
            this.roulette = UnityEngine.Random.Range(1, 31);
            print(this.roulette);
            M1.easyDone++;
            // Timed mode needs 30 clears and untimed mode 14; the saved "Level Complete" value
            // only ever rises, since GetInt gives 0 for a missing key and a stored 2 survives an
            // untimed finish because 2 < 1 is false.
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
        // Drawn after the game buttons so the bamboo overlay covers them, and it switches to
        // swordSkin for its two buttons.
        if (this.paused)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bamboo);
            GUI.skin = this.swordSkin;
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48, 512, 48), "Resume"))
            {
                // Clearing pauseTime matters: with the old window still ahead of the resumed
                // clock, the next click would count as a second click and pause again at once.
                Time.timeScale = this.currentTimeScale;
                this.paused = false;
                this.pauseTime = 0;
                new WaitForSeconds(0.5f);
                print(this.paused);
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48, 512, 48), "Main Menu"))
            {
                Application.LoadLevel("Menu 1");
            }
        }
        else if (!this.paused)
        {
            GUI.skin = this.mySkin;
        }
        // Drawn last so the dead texture covers everything, the pause screen included.
        if (this.die) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.dead);
    }
}
