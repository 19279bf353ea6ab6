/*
 * Runs one IMGUI level scene: a full-screen picture with a small ninja button tucked into the
 * top-right corner. Clicking that button sets this level's static flag, increments M1.hardDone and
 * rolls a number from 61 to 85. On the next frame, Update loads the scene with that number unless
 * that level's flag is already set. Once this level's own flag is set, Update rerolls every frame.
 * A second click within 0.3 s pauses by zeroing Time.timeScale, and OnGUI then draws Resume and
 * Main Menu. In time mode, a five-second limit ends the level.
 */
using System;
using UnityEngine;

[Serializable]
public class L65 : MonoBehaviour
{
    public Texture levelSixtyFive;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    /// <summary>
    /// Static, so it keeps its value across scene loads; the roulette checks in each shown level
    /// read it to skip this scene. Unity does not serialize static fields in any case.
    /// </summary>
    [NonSerialized] public static bool lSixtyFive;
    public bool paused;
    public float currentTimeScale;
    /// <summary>
    /// Game time until which a second click counts as a double click; 0 means no first click is
    /// waiting.
    /// </summary>
    public float pauseTime;
    public Texture bamboo;
    /// <summary>
    /// Set in Start to five seconds ahead; in time mode, reaching it sets die.
    /// </summary>
    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;
    /// <summary>
    /// Holds a boxed Rect, assigned in Start only in gauntlet or endless mode; OnGUI casts it back
    /// before use.
    /// </summary>
    public object randRect;
    
    public void Start()
    {
        roulette = 0;
        timer = Time.time + 5;
        die = false;
        // Integer Random.Range excludes its max, so x runs from 0 to width minus 50 and the
        // 48-pixel button stays fully on screen; with width 800, x is at most 750.
        if (M1.gauntlet || M1.endless) randRect = new Rect(UnityEngine.Random.Range(0,Screen.width - 49),
                                                           UnityEngine.Random.Range(0,Screen.height - 49),
                                                           48, 48);
    }
    
    public void Update()
    {
        // Starting at 10.0 s gives timer 15.0: from 15.0 the dead overlay shows, and from 16.0 the
        // menu loads.
        if (M1.timeMode && !(timer > Time.time))
        {
            die = true;
            if (!(timer > Time.time - 1)) Application.LoadLevel("Menu 1");
        }
        
        // While paused, Time.timeScale is 0 and Time.time stops, so pauseTime stays ahead and the
        // pause holds; once game time passes it, both reset.
        if (!(pauseTime > Time.time)) pauseTime = 0;
        if (pauseTime == 0) paused = false;
        
        // The else binds to the inner if: a first click opens a 0.3 s window, and a second click
        // inside it pauses, unless die is set.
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

        // Each number from 61 to 85 maps to one scene; a number whose flag is set loads nothing,
        // and the 0 from Start matches none.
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
        // Runs after the checks above, so the value rolled here is tested on the next frame.
        if (lSixtyFive) roulette = UnityEngine.Random.Range(61,86);
    }
    
    public void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                        levelSixtyFive);
        
        // The cast runs only when M1.endless is true, the same flag that made Start box a Rect.
        // Integer Range 2 to 87 yields build indices 2 to 86.
        if (M1.endless && !die && GUI.Button((Rect)randRect, ninja))
        {
            M1.score++;
            roulette = UnityEngine.Random.Range(2,87);
            Application.LoadLevel(roulette);
        }
        if (M1.gauntlet && !die && GUI.Button((Rect)randRect, ninja))
            Application.LoadLevel("Level 66");
        
        // Placed 36 pixels from the right edge and 16 above the top, so only 36 by 32 pixels of
        // the button show.
        if (!die && GUI.Button(new Rect(Screen.width - 36,-16,48,48), ninja))
        {
            lSixtyFive = true;
            roulette = UnityEngine.Random.Range(61,86);
            paused = false;
            M1.hardDone++;
            // Because of the else if, time mode needs 25 clicks and never falls to the 12-click
            // branch; the saved Level Complete value is only raised.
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
        
        // Bamboo covers the level picture, and swordSkin applies to the two buttons drawn after
        // it.
        if (paused)
        {
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                            bamboo);
            GUI.skin = swordSkin;
            if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2 - 48,512,48),
                           "Resume"))
            {
                // Zeroing pauseTime makes Update keep paused false, and the next click starts a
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
        
        // Drawn last, so the dead picture covers everything drawn earlier in this pass.
        if (die) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                                 dead);
    }
}
