/*
 * Runs one level scene: a full-screen picture with a small ninja button to find, plus a randomly
 * placed second button in gauntlet or endless mode. Start resets the roll, arms a 15-second
 * countdown and places that second button. OnGUI reacts to clicks: the fixed button sets this
 * level's static flag, counts toward M1.medDone and rolls a number from 31 to 60. Update then
 * loads that level if its flag is still false, otherwise it rolls again each frame. Update also
 * handles time-mode death and the double-click pause, whose menu and overlays OnGUI draws.
 */
using System;

[Serializable]
public class L49 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture levelFortyNine;
    public UnityEngine.Texture ninja;
    public UnityEngine.GUISkin mySkin;
    /// <summary>
    /// The pending level number. The initial 0 triggers no load.
    /// </summary>
    public int roulette;
    /// <summary>
    /// Static flag set by the fixed button, and read by L48 to skip Level 49. Start does not reset
    /// it, so a later visit with it already true starts rolling at once.
    /// </summary>
    [NonSerialized]
    public static bool lFortyNine;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// Deadline for the second click of a double click; 0 when idle.
    /// </summary>
    public float pauseTime;
    public UnityEngine.Texture bamboo;
    /// <summary>
    /// The moment, in scaled time, when the 15-second countdown ends.
    /// </summary>
    public float timer;
    public bool die;
    public UnityEngine.Texture dead;
    public UnityEngine.GUISkin swordSkin;
    /// <summary>
    /// A Rect stored as an object. It is set only in gauntlet or endless mode and unboxed only
    /// under those checks.
    /// </summary>
    public object randRect;
    
    public virtual void Start()
    {
        roulette = 0;
        timer = UnityEngine.Time.time + 15;
        die = false;
        if (M1.gauntlet || M1.endless)
        {
            // The exclusive upper bounds keep the 48-pixel button inside the screen; on a 600-high
            // screen, y ranges from 0 to 550.
            randRect = new UnityEngine.Rect(UnityEngine.Random.Range(0, UnityEngine.Screen.width - 49), UnityEngine.Random.Range(0, UnityEngine.Screen.height - 49), 48, 48);
        }
    }
    
    public virtual void Update()
    {
        // The countdown runs in scaled time, so it stops during a pause. With a timer of 215, die
        // turns on at 215 and the menu loads at 216, giving one second of death overlay.
        if (M1.timeMode && !(timer > UnityEngine.Time.time))
        {
            die = true;
            if (!(timer > (UnityEngine.Time.time - 1)))
            {
                UnityEngine.Application.LoadLevel("Menu 1");
            }
        }
        // An expired window, or one cleared by Resume, unpauses. During a pause, Time.time is
        // frozen below pauseTime, which keeps paused true.
        if (!(pauseTime > UnityEngine.Time.time))
        {
            pauseTime = 0;
        }
        if (pauseTime == 0)
        {
            paused = false;
        }
        // Two clicks within 0.3 s pause the game: a first click at 5.0 sets 5.3, and a second at
        // 5.25 finds 5.3 not below 5.25. During the death second, paused stays false.
        if (UnityEngine.Input.GetKeyDown("mouse 0"))
        {
            if (!paused && pauseTime == 0)
            {
                pauseTime = UnityEngine.Time.time + 0.3f;
            }
            else
            {
                if (!paused && !(pauseTime < UnityEngine.Time.time))
                {
                    paused = !die;
                }
            }
        }
        // The scale is reset to 1 on every frame, so unpausing always returns to normal speed.
        currentTimeScale = 1;
        if (paused)
        {
            UnityEngine.Time.timeScale = 0;
        }
        if (!paused)
        {
            UnityEngine.Time.timeScale = currentTimeScale;
        }
        int index = 0;
        UnityEngine.Touch[] touches = UnityEngine.Input.touches;
        while (index < touches.Length)
        {
            if (guiTexture.HitTest(touches[index].position))
            {
            }
            index++;
        }
        // Each branch loads the rolled scene only if that level's static flag is false. Branch 49
        // tests this class's own flag, already true after the click, so this scene is never
        // reloaded from here.
        if (roulette == 31 && !L31.lThirtyOne)
        {
            UnityEngine.Application.LoadLevel("Level 31");
        }
        if (roulette == 32 && !L32.lThirtyTwo)
        {
            UnityEngine.Application.LoadLevel("Level 32");
        }
        if (roulette == 33 && !L33.lThirtyThree)
        {
            UnityEngine.Application.LoadLevel("Level 33");
        }
        if (roulette == 34 && !L34.lThirtyFour)
        {
            UnityEngine.Application.LoadLevel("Level 34");
        }
        if (roulette == 35 && !L35.lThirtyFive)
        {
            UnityEngine.Application.LoadLevel("Level 35");
        }
        if (roulette == 36 && !L36.lThirtySix)
        {
            UnityEngine.Application.LoadLevel("Level 36");
        }
        if (roulette == 37 && !L37.lThirtySeven)
        {
            UnityEngine.Application.LoadLevel("Level 37");
        }
        if (roulette == 38 && !L38.lThirtyEight)
        {
            UnityEngine.Application.LoadLevel("Level 38");
        }
        if (roulette == 39 && !L39.lThirtyNine)
        {
            UnityEngine.Application.LoadLevel("Level 39");
        }
        if (roulette == 40 && !L40.lForty)
        {
            UnityEngine.Application.LoadLevel("Level 40");
        }
        if (roulette == 41 && !L41.lFortyOne)
        {
            UnityEngine.Application.LoadLevel("Level 41");
        }
        if (roulette == 42 && !L42.lFortyTwo)
        {
            UnityEngine.Application.LoadLevel("Level 42");
        }
        if (roulette == 43 && !L43.lFortyThree)
        {
            UnityEngine.Application.LoadLevel("Level 43");
        }
        if (roulette == 44 && !L44.lFortyFour)
        {
            UnityEngine.Application.LoadLevel("Level 44");
        }
        if (roulette == 45 && !L45.lFortyFive)
        {
            UnityEngine.Application.LoadLevel("Level 45");
        }
        if (roulette == 46 && !L46.lFortySix)
        {
            UnityEngine.Application.LoadLevel("Level 46");
        }
        if (roulette == 47 && !L47.lFortySeven)
        {
            UnityEngine.Application.LoadLevel("Level 47");
        }
        if (roulette == 48 && !L48.lFortyEight)
        {
            UnityEngine.Application.LoadLevel("Level 48");
        }
        if (roulette == 49 && !lFortyNine)
        {
            UnityEngine.Application.LoadLevel("Level 49");
        }
        if (roulette == 50 && !L50.lFifty)
        {
            UnityEngine.Application.LoadLevel("Level 50");
        }
        if (roulette == 51 && !L51.lFiftyOne)
        {
            UnityEngine.Application.LoadLevel("Level 51");
        }
        if (roulette == 52 && !L52.lFiftyTwo)
        {
            UnityEngine.Application.LoadLevel("Level 52");
        }
        if (roulette == 53 && !L53.lFiftyThree)
        {
            UnityEngine.Application.LoadLevel("Level 53");
        }
        if (roulette == 54 && !L54.lFiftyFour)
        {
            UnityEngine.Application.LoadLevel("Level 54");
        }
        if (roulette == 55 && !L55.lFiftyFive)
        {
            UnityEngine.Application.LoadLevel("Level 55");
        }
        if (roulette == 56 && !L56.lFiftySix)
        {
            UnityEngine.Application.LoadLevel("Level 56");
        }
        if (roulette == 57 && !L57.lFiftySeven)
        {
            UnityEngine.Application.LoadLevel("Level 57");
        }
        if (roulette == 58 && !L58.lFiftyEight)
        {
            UnityEngine.Application.LoadLevel("Level 58");
        }
        if (roulette == 59 && !L59.lFiftyNine)
        {
            UnityEngine.Application.LoadLevel("Level 59");
        }
        if (roulette == 60 && !L60.lSixty)
        {
            UnityEngine.Application.LoadLevel("Level 60");
        }
        // The new roll is tested on the next frame. Rolling continues until some scene load
        // happens, and it never ends by itself if all flags from 31 to 60 are true.
        if (lFortyNine)
        {
            roulette = UnityEngine.Random.Range(31, 61);
        }
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = mySkin;
        // Drawing the background first keeps it underneath the buttons and overlays.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), levelFortyNine);
        if (M1.endless)
        {
            // Endless mode adds one to M1.score and loads a build index from 2 to 86.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                M1.score++;
                roulette = UnityEngine.Random.Range(2, 87);
                UnityEngine.Application.LoadLevel(roulette);
            }
        }
        if (M1.gauntlet)
        {
            // Gauntlet mode moves straight on to Level 50 without counting the level.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                UnityEngine.Application.LoadLevel("Level 50");
            }
        }
        // On a 1450 by 1050 screen, this places the button at (1000, 500). It disappears once die
        // is set.
        if (!die && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.45f, UnityEngine.Screen.height / 2.1f, 48, 48), ninja))
        {
            paused = false;
            lFortyNine = true;
            roulette = UnityEngine.Random.Range(31, 61);
            print(roulette);
            // The medDone target is 30 in time mode and 14 otherwise. Short of it, Update's
            // roulette picks the next level.
            M1.medDone++;
            if (M1.timeMode && M1.medDone >= 30)
            {
                M1.medTimed = true;
                // The stored value is raised to 4, or to 3 for an untimed finish, but never
                // lowered. A missing key reads as 0.
                if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 4)
                {
                    UnityEngine.PlayerPrefs.SetInt("Level Complete", 4);
                }
                UnityEngine.Application.LoadLevel("Menu 1");
            }
            else
            {
                if (!(M1.timeMode) && M1.medDone >= 14)
                {
                    M1.medTimed = true;
                    if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 3)
                    {
                        UnityEngine.PlayerPrefs.SetInt("Level Complete", 3);
                    }
                    UnityEngine.Application.LoadLevel("Menu 1");
                }
            }
        }
        if (paused)
        {
            // The pause screen: bamboo over the level, with Resume and Main Menu buttons 512
            // pixels wide, centred above and below the middle.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bamboo);
            UnityEngine.GUI.skin = swordSkin;
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 48, 512, 48), "Resume"))
            {
                UnityEngine.Time.timeScale = currentTimeScale;
                paused = false;
                // Zeroing pauseTime stops a single later click from counting as the second half of
                // the old double click.
                pauseTime = 0;
                new UnityEngine.WaitForSeconds(0.5f);
                print(paused);
            }
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 + 48, 512, 48), "Main Menu"))
            {
                UnityEngine.Application.LoadLevel("Menu 1");
            }
        }
        else
        {
            if (!paused)
            {
                UnityEngine.GUI.skin = mySkin;
            }
        }
        if (die)
        {
            // The death overlay is drawn over everything else until the menu loads a second later.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), dead);
        }
    }
}
