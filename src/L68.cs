/*
 * Runs one IMGUI level scene: a full-screen picture with a small ninja button four-fifths across
 * the top edge. Clicking it sets this level's static flag, increments M1.hardDone and rolls a
 * number from 61 to 85. On the next frame, Update loads that scene unless that level's flag is
 * already set. Once this level's own flag is set, Update rerolls every frame. Clicking twice
 * within 0.3 s pauses by zeroing Time.timeScale, and OnGUI then shows Resume and Main Menu. Time
 * mode allows five seconds before a dead overlay and a return to the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class L68 : MonoBehaviour
{
    public Texture levelSixtyEight;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    /// <summary>
    /// Static, so it persists across scene loads; the roulette checks in each shown level read it
    /// to pass over this scene.
    /// </summary>
    [NonSerialized] public static bool lSixtyEight;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// End of the double-click window; 0 means no first click is waiting.
    /// </summary>
    public float pauseTime;
    public Texture bamboo;
    /// <summary>
    /// Set five seconds past Start; in time mode, reaching it sets die.
    /// </summary>
    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;
    /// <summary>
    /// A boxed Rect, filled in Start only in gauntlet or endless mode and unboxed by OnGUI.
    /// </summary>
    public object randRect;
    
    public void Start()
    {
        roulette = 0;
        timer = Time.time + 5;
        die = false;
        // The integer max is exclusive, so the position stays within width minus 50 and height
        // minus 50, keeping the 48-pixel button on screen.
        if (M1.gauntlet || M1.endless) randRect = new Rect(UnityEngine.Random.Range(0,Screen.width - 49),
                                                           UnityEngine.Random.Range(0,Screen.height - 49),
                                                           48, 48);
    }
    
    public void Update()
    {
        // Starting at 4.0 s gives timer 9.0: die turns on at 9.0 and the menu loads at 10.0.
        if (M1.timeMode && !(timer > Time.time))
        {
            die = true;
            if (!(timer > Time.time - 1)) Application.LoadLevel("Menu 1");
        }
        
        // Time.time stops while timeScale is 0, so a paused pauseTime stays ahead and the pause
        // holds until Resume clears it.
        if (!(pauseTime > Time.time)) pauseTime = 0;
        if (pauseTime == 0) paused = false;
        
        // The else attaches to the inner if: the first click opens a 0.3 s window, and a second
        // click inside it pauses unless die is set.
        if (Input.GetKeyDown("mouse 0"))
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

        // Each number from 61 to 85 loads its scene only if that flag is clear; the 0 from Start
        // loads nothing.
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
        // Follows the checks, so the new number is acted on in the next frame.
        if (lSixtyEight) roulette = UnityEngine.Random.Range(61,86);
    }

    public void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                                 levelSixtyEight);
        
        // Only reached with M1.endless true, the same condition under which Start boxed randRect.
        // Integer Range 2 to 87 gives build indices 2 to 86.
        if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
        {
            M1.score++;
            roulette = UnityEngine.Random.Range(2,87);
            Application.LoadLevel(roulette);
        }
        if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
            Application.LoadLevel("Level 69");
        
        // Width divided by 1.25 puts x at 640 for width 800; 16 pixels above the top leaves 32 of
        // the 48 visible.
        if (!die && GUI.Button(new Rect(Screen.width / 1.25f,-16,48,48), ninja))
        {
            lSixtyEight = true;
            roulette = UnityEngine.Random.Range(61,86);
            paused = false;
            M1.hardDone++;
            // Because of the else if, time mode needs 25 clicks and skips the 12-click branch;
            // Level Complete can only rise.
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
        
        // Bamboo covers the level picture, and swordSkin applies to the pause buttons.
        if (paused)
        {
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                            bamboo);
            GUI.skin = swordSkin;
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48,512,48),
                           "Resume"))
            {
                // Zeroing pauseTime keeps paused false in Update and readies the next double
                // click.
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
        
        // Drawn last, so the dead picture covers everything drawn before it in this pass.
        if (die) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                                 dead);
    }
}
