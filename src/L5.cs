/*
 * Runs one level scene in which a small ninja button must be found on a full-screen picture. Start
 * arms a 15-second countdown and, in gauntlet or endless mode, a randomly placed extra button.
 * Clicking the fixed button sets this level's static flag, counts toward M1.easyDone and rolls a
 * number from 1 to 30. Update then loads that level, or keeps rolling every frame until it hits a
 * level whose static flag is still false. Update also ends time-mode play after the countdown and
 * handles the double-click pause, and OnGUI draws the pause menu and the death overlay.
 */
using System;

[Serializable]
public class L5 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture levelFive;
    public UnityEngine.Texture ninja;
    public UnityEngine.GUISkin mySkin;
    public UnityEngine.GUISkin swordSkin;
    /// <summary>
    /// The level number to load; 0 from Start matches none of the branches.
    /// </summary>
    public int roulette;
    /// <summary>
    /// Static flag set by the fixed button. Because Start does not clear it, Update rolls from the
    /// first frame if it is already true.
    /// </summary>
    [NonSerialized]
    public static bool lFive;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// Deadline for the second click of a double click; 0 when no window is open.
    /// </summary>
    public float pauseTime;
    public UnityEngine.Texture bamboo;
    /// <summary>
    /// Scaled-time moment at which the time-mode countdown ends.
    /// </summary>
    public float timer;
    public bool die;
    public UnityEngine.Texture dead;
    /// <summary>
    /// A boxed Rect, set only in gauntlet or endless mode and unboxed only under the same checks.
    /// </summary>
    public object randRect;
    
    public virtual void Start()
    {
        roulette = 0;
        timer = UnityEngine.Time.time + 15;
        die = false;
        if (M1.gauntlet || M1.endless)
        {
            // Because the integer upper bounds are excluded, the 48-pixel button always fits on
            // screen; a 1024-wide screen gives x from 0 to 974.
            randRect = new UnityEngine.Rect(UnityEngine.Random.Range(0, UnityEngine.Screen.width - 49), UnityEngine.Random.Range(0, UnityEngine.Screen.height - 49), 48, 48);
        }
    }
    
    public virtual void Update()
    {
        // The countdown uses scaled time and stops during a pause. With a timer of 40, die starts
        // at 40 and the menu loads from 41.
        if (M1.timeMode && !(timer > UnityEngine.Time.time))
        {
            die = true;
            if (!(timer > (UnityEngine.Time.time - 1)))
            {
                UnityEngine.Application.LoadLevel("Menu 1");
            }
        }
        // A pause lasts only while pauseTime is in the future. Frozen scaled time keeps it there
        // until Resume sets pauseTime to 0.
        if (!(pauseTime > UnityEngine.Time.time))
        {
            pauseTime = 0;
        }
        if (pauseTime == 0)
        {
            paused = false;
        }
        // A second click within 0.3 s of the first pauses the game: clicks at 2.0 and 2.1 give a
        // pauseTime of 2.3, which is not below 2.1. While die is true, paused stays false.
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
        // Reset every frame, so the unpaused scale is always 1.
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
        // Each branch loads the rolled level only if that level's static flag is false. Branch 5
        // checks this class's own flag, already set by the click, so the scene does not reload
        // itself.
        if (roulette == 1 && !L1.lOne)
        {
            UnityEngine.Application.LoadLevel("Level 1");
        }
        if (roulette == 2 && !L2.lTwo)
        {
            UnityEngine.Application.LoadLevel("Level 2");
        }
        if (roulette == 3 && !L3.lThree)
        {
            UnityEngine.Application.LoadLevel("Level 3");
        }
        if (roulette == 4 && !L4.lFour)
        {
            UnityEngine.Application.LoadLevel("Level 4");
        }
        if (roulette == 5 && !lFive)
        {
            UnityEngine.Application.LoadLevel("Level 5");
        }
        if (roulette == 6 && !L6.lSix)
        {
            UnityEngine.Application.LoadLevel("Level 6");
        }
        if (roulette == 7 && !L7.lSeven)
        {
            UnityEngine.Application.LoadLevel("Level 7");
        }
        if (roulette == 8 && !L8.lEight)
        {
            UnityEngine.Application.LoadLevel("Level 8");
        }
        if (roulette == 9 && !L9.lNine)
        {
            UnityEngine.Application.LoadLevel("Level 9");
        }
        if (roulette == 10 && !L10.lTen)
        {
            UnityEngine.Application.LoadLevel("Level 10");
        }
        if (roulette == 11 && !L11.lEleven)
        {
            UnityEngine.Application.LoadLevel("Level 11");
        }
        if (roulette == 12 && !L12.lTwelve)
        {
            UnityEngine.Application.LoadLevel("Level 12");
        }
        if (roulette == 13 && !L13.lThirteen)
        {
            UnityEngine.Application.LoadLevel("Level 13");
        }
        if (roulette == 14 && !L14.lFourteen)
        {
            UnityEngine.Application.LoadLevel("Level 14");
        }
        if (roulette == 15 && !L15.lFifteen)
        {
            UnityEngine.Application.LoadLevel("Level 15");
        }
        if (roulette == 16 && !L16.lSixteen)
        {
            UnityEngine.Application.LoadLevel("Level 16");
        }
        if (roulette == 17 && !L17.lSeventeen)
        {
            UnityEngine.Application.LoadLevel("Level 17");
        }
        if (roulette == 18 && !L18.lEighteen)
        {
            UnityEngine.Application.LoadLevel("Level 18");
        }
        if (roulette == 19 && !L19.lNineteen)
        {
            UnityEngine.Application.LoadLevel("Level 19");
        }
        if (roulette == 20 && !L20.lTwenty)
        {
            UnityEngine.Application.LoadLevel("Level 20");
        }
        if (roulette == 21 && !L21.lTwentyOne)
        {
            UnityEngine.Application.LoadLevel("Level 21");
        }
        if (roulette == 22 && !L22.lTwentyTwo)
        {
            UnityEngine.Application.LoadLevel("Level 22");
        }
        if (roulette == 23 && !L23.lTwentyThree)
        {
            UnityEngine.Application.LoadLevel("Level 23");
        }
        if (roulette == 24 && !L24.lTwentyFour)
        {
            UnityEngine.Application.LoadLevel("Level 24");
        }
        if (roulette == 25 && !L25.lTwentyFive)
        {
            UnityEngine.Application.LoadLevel("Level 25");
        }
        if (roulette == 26 && !L26.lTwentySix)
        {
            UnityEngine.Application.LoadLevel("Level 26");
        }
        if (roulette == 27 && !L27.lTwentySeven)
        {
            UnityEngine.Application.LoadLevel("Level 27");
        }
        if (roulette == 28 && !L28.lTwentyEight)
        {
            UnityEngine.Application.LoadLevel("Level 28");
        }
        if (roulette == 29 && !L29.lTwentyNine)
        {
            UnityEngine.Application.LoadLevel("Level 29");
        }
        if (roulette == 30 && !L30.lThirty)
        {
            UnityEngine.Application.LoadLevel("Level 30");
        }
        // The value rolled here is checked on the next frame. With every flag from 1 to 30 true,
        // the roll never triggers a load and repeats each frame.
        if (lFive)
        {
            roulette = UnityEngine.Random.Range(1, 31);
        }
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = mySkin;
        // The level picture goes first, so later buttons and overlays are drawn over it.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), levelFive);
        if (M1.endless)
        {
            // Endless mode adds to M1.score and loads a build index from 2 to 86.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                M1.score++;
                roulette = UnityEngine.Random.Range(2, 87);
                UnityEngine.Application.LoadLevel(roulette);
            }
        }
        if (M1.gauntlet)
        {
            // Gauntlet mode goes directly to Level 6 without counting the level.
            if (!die && UnityEngine.GUI.Button((UnityEngine.Rect)randRect, ninja))
            {
                UnityEngine.Application.LoadLevel("Level 6");
            }
        }
        // The 12-pixel offset shifts the button up and left of the fractional point: on a 1035 by
        // 1550 screen it sits at (988, 988). It is hidden once die is set.
        if (!die && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.035f - 12, UnityEngine.Screen.height / 1.55f - 12, 48, 48), ninja))
        {
            lFive = true;
            roulette = UnityEngine.Random.Range(1, 31);
            print(roulette);
            // The easyDone target is 30 in time mode and 14 otherwise. Below it, the roulette in
            // Update chooses the next level.
            M1.easyDone++;
            if (M1.timeMode && M1.easyDone >= 30)
            {
                M1.easyTimed = true;
                // The stored value is raised to 2 for a timed finish or 1 for an untimed one, and
                // never lowered; a missing key reads 0.
                if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 2)
                {
                    UnityEngine.PlayerPrefs.SetInt("Level Complete", 2);
                }
                UnityEngine.Application.LoadLevel("Menu 1");
            }
            else
            {
                if (!(M1.timeMode) && M1.easyDone >= 14)
                {
                    M1.easyTimed = true;
                    if (UnityEngine.PlayerPrefs.GetInt("Level Complete") < 1)
                    {
                        UnityEngine.PlayerPrefs.SetInt("Level Complete", 1);
                    }
                    UnityEngine.Application.LoadLevel("Menu 1");
                }
            }
        }
        if (paused)
        {
            // The pause screen draws bamboo over the level and centres two 512-pixel buttons
            // around the middle.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bamboo);
            UnityEngine.GUI.skin = swordSkin;
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 48, 512, 48), "Resume"))
            {
                UnityEngine.Time.timeScale = currentTimeScale;
                paused = false;
                // Zeroing pauseTime stops the old double-click window from turning a single later
                // click into a new pause.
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
            // The death overlay covers everything during the last second before the menu loads.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), dead);
        }
    }
}
