/*
 * Runs one IMGUI level scene: a full-screen picture with a small ninja button on the right edge, a
 * tenth of the way down. Clicking it sets this level's static flag, increments M1.hardDone and
 * rolls a number from 61 to 85. On the next frame, Update loads the scene for that number unless
 * that level's flag is set. Once this level's own flag is set, Update rerolls each frame. Two
 * clicks within 0.3 s pause by zeroing Time.timeScale, with OnGUI showing Resume and Main Menu. In
 * time mode, the player has five seconds before a dead overlay and a return to the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class L67 : MonoBehaviour
{
    public Texture levelSixtySeven;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    /// <summary>
    /// Static, so it keeps its value when other scenes load; the roulette checks in each shown
    /// level read it to avoid this scene.
    /// </summary>
    [NonSerialized] public static bool lSixtySeven;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// Time by which a second click must arrive to pause; 0 when no first click is waiting.
    /// </summary>
    public float pauseTime;
    public Texture bamboo;
    /// <summary>
    /// Start time plus five seconds; in time mode, reaching it sets die.
    /// </summary>
    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;
    /// <summary>
    /// Boxed Rect, assigned in Start only for gauntlet or endless and unboxed in OnGUI.
    /// </summary>
    public object randRect;
    
    public void Start()
    {
        roulette = 0;
        timer = Time.time + 5;
        die = false;
        // Integer Random.Range stops one below its max, so x tops out at width minus 50 and the
        // 48-pixel button stays visible; with width 1024, x is at most 974.
        if (M1.gauntlet || M1.endless) randRect = new Rect(UnityEngine.Random.Range(0,Screen.width - 49),
                                                           UnityEngine.Random.Range(0,Screen.height - 49),
                                                           48, 48);
    }
    
    public void Update()
    {
        // Started at 2.0 s, timer is 7.0: die is set from 7.0 and the menu loads at 8.0.
        if (M1.timeMode && !(timer > Time.time))
        {
            die = true;
            if (!(timer > Time.time - 1)) Application.LoadLevel("Menu 1");
        }
        
        // Time.time does not advance while timeScale is 0, so a pause keeps pauseTime ahead and
        // lasts until Resume zeroes it.
        if (!(pauseTime > Time.time)) pauseTime = 0;
        if (pauseTime == 0) paused = false;
        
        // The else belongs to the inner if: a first click arms a 0.3 s window, and a second click
        // before it closes pauses, unless die is set.
        if (UnityEngine.Input.GetKeyDown("mouse 0"))
            if (!paused && pauseTime == 0) pauseTime = Time.time + 0.3f;
            else if (!paused && !(pauseTime < Time.time)) paused = !die;

        currentTimeScale = 1f;
        
        if (paused) Time.timeScale = 0f;
        if (!paused) Time.timeScale = currentTimeScale;
        
        foreach (Touch touch in Input.touches)
        {
            if (!paused) { }
            if (guiTexture.HitTest(touch.position)) { }
        }

        // Scenes 61 to 85 load only when their flag is clear; 0 from Start or a set flag loads
        // nothing.
        if (roulette == 61 && !L61.lSixtyOne) Application.LoadLevel("Level 61");
        if (roulette == 62 && !L62.lSixtyTwo) Application.LoadLevel("Level 62");
        if (roulette == 63 && !L63.lSixtyThree) Application.LoadLevel("Level 63");
        if (roulette == 64 && !L64.lSixtyFour) Application.LoadLevel("Level 64");
        if (roulette == 65 && !L65.lSixtyFive) Application.LoadLevel("Level 65");
        if (roulette == 66 && !L66.lSixtySix) Application.LoadLevel("Level 66");
        if (roulette == 67 && !L67.lSixtySeven) Application.LoadLevel("Level 67");
        if (roulette == 68 && !L68.lSixtyEight) Application.LoadLevel("Level 68");
        if (roulette == 69 && !L69.lSixtyNine) Application.LoadLevel("Level 69");
        if (roulette == 70 && !L70.lSeventy) Application.LoadLevel("Level 70");
        if (roulette == 71 && !L71.lSeventyOne) Application.LoadLevel("Level 71");
        if (roulette == 72 && !L72.lSeventyTwo) Application.LoadLevel("Level 72");
        if (roulette == 73 && !L73.lSeventyThree) Application.LoadLevel("Level 73");
        if (roulette == 74 && !L74.lSeventyFour) Application.LoadLevel("Level 74");
        if (roulette == 75 && !L75.lSeventyFive) Application.LoadLevel("Level 75");
        if (roulette == 76 && !L76.lSeventySix) Application.LoadLevel("Level 76");
        if (roulette == 77 && !L77.lSeventySeven) Application.LoadLevel("Level 77");
        if (roulette == 78 && !L78.lSeventyEight) Application.LoadLevel("Level 78");
        if (roulette == 79 && !L79.lSeventyNine) Application.LoadLevel("Level 79");
        if (roulette == 80 && !L80.lEighty) Application.LoadLevel("Level 80");
        if (roulette == 81 && !L81.lEightyOne) Application.LoadLevel("Level 81");
        if (roulette == 82 && !L82.lEightyTwo) Application.LoadLevel("Level 82");
        if (roulette == 83 && !L83.lEightyThree) Application.LoadLevel("Level 83");
        if (roulette == 84 && !L84.lEightyFour) Application.LoadLevel("Level 84");
        if (roulette == 85 && !L85.lEightyFive) Application.LoadLevel("Level 85");
        // Comes after the checks, so this roll is tested in the following Update.
        if (lSixtySeven) roulette = UnityEngine.Random.Range(61,86);
    }

    public void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                                 levelSixtySeven);
        
        // Evaluated only when M1.endless is true, the same flag under which Start boxed randRect.
        // Integer Range 2 to 87 gives build indices 2 to 86.
        if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
        {
            M1.score++;
            roulette = UnityEngine.Random.Range(2,87);
            Application.LoadLevel(roulette);
        }
        if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
            Application.LoadLevel("Level 68");
        
        // With x at width minus 36, 36 of the button's 48 pixels show; with height 600, its top is
        // at 60.
        if (!die && GUI.Button(new Rect(Screen.width - 36,Screen.height / 10,48,48), ninja))
        {
            lSixtySeven = true;
            roulette = UnityEngine.Random.Range(61,86);
            paused = false;
            M1.hardDone++;
            // The else if makes time mode require 25 clicks and never use the 12-click rule; Level
            // Complete is raised, never lowered.
            if (M1.timeMode && M1.hardDone >= 25)
            {
                M1.hardTimed = true;
                if (PlayerPrefs.GetInt("Level Complete") < 6)
                    PlayerPrefs.SetInt("Level Complete",6);
                Application.LoadLevel("Menu 1");
            }
            else if (!M1.timeMode && M1.hardDone >= 12)
            {
                M1.hardTimed = true;
                
                if (PlayerPrefs.GetInt("Level Complete") < 5)
                    PlayerPrefs.SetInt("Level Complete",5);
                Application.LoadLevel("Menu 1");
            }
        }
        
        // Bamboo hides the level picture, and swordSkin styles the buttons drawn after it.
        if (paused)
        {
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                            bamboo);
            GUI.skin = swordSkin;
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48,512,48),
                           "Resume"))
            {
                // Zeroing pauseTime lets Update hold paused false and lets the next click start a
                // new window.
                Time.timeScale = currentTimeScale;
                paused = false;
                pauseTime = 0;
                new WaitForSeconds(0.5f);
                print(paused);
            }
            
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 + 48,512,48),
                           "Main Menu")) Application.LoadLevel("Menu 1");
        }
        else if (!paused) GUI.skin = mySkin;
        
        // Drawn after all else, so the dead image tops this pass.
        if (die) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                                 dead);
    }
}
