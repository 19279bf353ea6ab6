/*
 * Runs one level scene: a full-screen picture in which the player has to click a small ninja
 * button. Start arms a 15-second countdown and, in gauntlet or endless mode, places a second
 * button at a random spot. OnGUI handles the clicks. The fixed button sets this level's static
 * flag, adds one to M1.medDone and rolls a number from 31 to 60. Update turns that number into a
 * scene load, rerolling until it lands on a level whose static flag is still false. Update also
 * runs the time-mode death and a double-click pause that sets Time.timeScale to 0, and OnGUI draws
 * the pause menu and the death overlay.
 */
using System;

[Serializable]
public class L48 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture levelFortyEight;
    public UnityEngine.Texture ninja;
    public UnityEngine.GUISkin mySkin;
    /// <summary>
    /// Number of the level to load next. Start sets it to 0, which matches no branch in Update, so
    /// nothing loads until OnGUI or the reroll sets a value in range.
    /// </summary>
    public int roulette;
    /// <summary>
    /// Set when the fixed button is clicked, and read by L49 to skip Level 48. Being static, it is
    /// not reset by Start, so if it is already true when this scene opens, Update starts rolling on
    /// the first frame.
    /// </summary>
    [NonSerialized]
    public static bool lFortyEight;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// End of the double-click window; 0 means no first click is waiting.
    /// </summary>
    public float pauseTime;
    public UnityEngine.Texture bamboo;
    /// <summary>
    /// The Time.time value at which the time-mode countdown runs out.
    /// </summary>
    public float timer;
    public bool die;
    public UnityEngine.Texture dead;
    public UnityEngine.GUISkin swordSkin;
    /// <summary>
    /// A boxed Rect. It is assigned only in gauntlet or endless mode and unboxed only under those
    /// same mode checks in OnGUI.
    /// </summary>
    public object randRect;
    
    public virtual void Start()
    {
        roulette = 0;
        timer = UnityEngine.Time.time + 15;
        die = false;
        if (M1.gauntlet || M1.endless)
        {
            // The integer Random.Range excludes its upper bound, so x runs from 0 to width-50 and
            // the 48-pixel button ends at least two pixels inside the screen; on an 800-wide
            // screen, x is 0 to 750.
            randRect = new UnityEngine.Rect(UnityEngine.Random.Range(0, UnityEngine.Screen.width - 49), UnityEngine.Random.Range(0, UnityEngine.Screen.height - 49), 48, 48);
        }
    }
    
    public virtual void Update()
    {
        // Time.time is scaled time, so the countdown stops while a pause holds timeScale at 0.
        // Example: Start at 100 s gives a timer of 115. From 115, die is true and the overlay
        // shows; from 116, the menu loads.
        if (M1.timeMode && !(timer > UnityEngine.Time.time))
        {
            die = true;
            if (!(timer > (UnityEngine.Time.time - 1)))
            {
                UnityEngine.Application.LoadLevel("Menu 1");
            }
        }
        // This clears the pause once the window has expired. While paused, Time.time does not
        // advance, so pauseTime stays in the future and the pause holds until Resume sets
        // pauseTime to 0.
        if (!(pauseTime > UnityEngine.Time.time))
        {
            pauseTime = 0;
        }
        if (pauseTime == 0)
        {
            paused = false;
        }
        // A first click opens a 0.3 s window, and a second click inside it pauses. Example: clicks
        // at 10.0 s and 10.2 s give a pauseTime of 10.3, which is not below 10.2, so paused
        // becomes !die. While dying, the second click leaves paused false.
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
        // The scale is forced back to 1 every frame, so both the unpaused branch and Resume
        // restore a scale of 1.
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
        // Each branch loads the rolled scene only if that level's static flag is false. Branch 48
        // tests this class's own flag, which the click has already set, so this scene never
        // reloads itself here.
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
        if (roulette == 48 && !lFortyEight)
        {
            UnityEngine.Application.LoadLevel("Level 48");
        }
        if (roulette == 49 && !L49.lFortyNine)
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
        // The reroll runs after the checks, so each new value is tested on the next frame. If
        // every flag from 31 to 60 is true, no load happens and the roll repeats every frame.
        if (lFortyEight)
        {
            roulette = UnityEngine.Random.Range(31, 61);
        }
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = mySkin;
        // The background is drawn first so that the buttons and overlays drawn later appear over
        // it.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), levelFortyEight);
        if (M1.endless)
        {
            // Endless mode: each hit adds to M1.score and loads a random build index from 2 to 86,
            // since 87 is excluded.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                M1.score++;
                roulette = UnityEngine.Random.Range(2, 87);
                UnityEngine.Application.LoadLevel(roulette);
            }
        }
        if (M1.gauntlet)
        {
            // Gauntlet mode: the random button goes straight to Level 49 and leaves the counters
            // untouched.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                UnityEngine.Application.LoadLevel("Level 49");
            }
        }
        // The fixed button is placed by fractions of the screen size: on a 1060 by 950 screen it
        // sits at (1000, 100). Once die is set, it is no longer drawn or clickable.
        if (!die && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.06f, UnityEngine.Screen.height / 9.5f, 48, 48), ninja))
        {
            paused = false;
            lFortyEight = true;
            roulette = UnityEngine.Random.Range(31, 61);
            print(roulette);
            // The total is checked against 30 in time mode and 14 otherwise. Below those, the
            // scene stays open and Update carries on with the roulette load.
            M1.medDone++;
            if (M1.timeMode && M1.medDone >= 30)
            {
                M1.medTimed = true;
                // PlayerPrefs.GetInt returns 0 for a missing key. This stored value is only ever
                // raised here: a stored 4 stays 4 after an untimed finish, whose target is 3.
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
            // The bamboo texture hides the level picture. The two 512-pixel buttons are centred
            // one row above and one row below the middle of the screen.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bamboo);
            UnityEngine.GUI.skin = swordSkin;
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 48, 512, 48), "Resume"))
            {
                UnityEngine.Time.timeScale = currentTimeScale;
                paused = false;
                // Clearing pauseTime makes the next click open a fresh window. Left in place while
                // still unexpired, it would let a single click pause again.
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
            // Drawn last, so the death overlay covers everything during the final second before
            // the menu loads.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), dead);
        }
    }
}
