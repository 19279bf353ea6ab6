/*
 * Runs one hidden-ninja level in which the ninja hides in the top-left corner of a full-screen
 * picture. Update enforces the five-second timed-mode limit, pauses on a quick double click, and,
 * after this level is solved, keeps rolling among levels 61 to 85 until it finds an unsolved one
 * to load. OnGUI draws the level and handles the ninja buttons for each mode, then the pause and
 * death overlays.
 */
using UnityEngine;

public class L64 : MonoBehaviour {
    public Texture levelSixtyFour;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;

    /// <summary>
    /// Static, so its value outlives this scene and the roulette in every level can skip this one.
    /// </summary>
    static public bool lSixtyFour = false;
    public bool paused;
    public float currentTimeScale;
    public float pauseTime;
    public Texture bamboo;

    public float timer;
    public bool die;
    public Texture dead;
    public GUISkin swordSkin;

    public object randRect;

    public void Start () {
        roulette = 0;
        timer = Time.time + 5;
        die = false;
        // Placed only in gauntlet or endless mode, fully on screen with x and y from 0 to width-50
        // and height-50.
        if(M1.gauntlet | M1.endless) randRect = new Rect(Random.Range(0, Screen.width-49), Random.Range(0, Screen.height-49), 48, 48);
    }
    public void Update () {
        // At timer the death screen appears; one second later the menu loads.
        if(M1.timeMode && timer <= Time.time) {
            die = true;
            if(timer <= Time.time - 1) Application.LoadLevel("Menu 1");
        }
        // An old double-click window resets to 0 here, unless time is frozen by a pause.
        if( pauseTime <= Time.time) pauseTime = 0 ;
        if(pauseTime == 0) paused = false;
        // A click with no window open starts one of 0.3 seconds, and a second click inside it
        // pauses, e.g. clicks at 7.0 and 7.1 pause.
        if(Input.GetKeyDown("mouse 0")) {
            if(!paused && pauseTime == 0) pauseTime = Time.time + 0.3f; // not paused? start timer
            else if(!paused && pauseTime >= Time.time) paused = !die;    // if not paused and timer is on, then turn on paused, unless dead
        }
        currentTimeScale = 1;
        if(paused) Time.timeScale = 0;
        if(!paused) Time.timeScale = currentTimeScale;


        foreach(Touch aTouch in Input.touches) {
            if(guiTexture.HitTest(aTouch.position)) {};
        }
        // Each line loads its level only if that level's static flag is still false.
        if (roulette == 61 && !L61.lSixtyOne) Application.LoadLevel("Level 61");
        if (roulette == 62 && !L62.lSixtyTwo) Application.LoadLevel("Level 62");
        if (roulette == 63 && !L63.lSixtyThree) Application.LoadLevel("Level 63");
        if (roulette == 64 && !lSixtyFour) Application.LoadLevel("Level 64");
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

        // Picks 61 to 85; the checks above run on the next frame.
        if (lSixtyFour == true) roulette = Random.Range(61, 86);
    }
    public void OnGUI() {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelSixtyFour);
        // Endless mode adds a point and loads a random build index from 2 to 86.
        if(M1.endless) { if(!die && GUI.Button((Rect)randRect, ninja)) { M1.score++; roulette = Random.Range(2, 87); Application.LoadLevel(roulette); } }
        if(M1.gauntlet) { if(!die && GUI.Button((Rect)randRect, ninja)) Application.LoadLevel("Level 65"); }
        // At -16, -16, so a third of the button hangs past the top and left edges.
        if (!die && GUI.Button(new Rect(-16, -16, 48, 48), ninja)) {
            lSixtyFour = true; roulette = Random.Range(61, 86); paused = false; M1.hardDone++;
            // Counts solved levels: 25 finish timed mode and 12 finish untimed mode, each saving
            // its progress value only if it is higher.
            if(M1.timeMode && M1.hardDone>=25) {
               M1.hardTimed = true; if (PlayerPrefs.GetInt("Level Complete") < 6) PlayerPrefs.SetInt("Level Complete", 6); 
               Application.LoadLevel("Menu 1");
            } else if(!M1.timeMode && M1.hardDone >= 12) {
               M1.hardTimed = true; if (PlayerPrefs.GetInt("Level Complete") < 5) PlayerPrefs.SetInt("Level Complete", 5); 
               Application.LoadLevel("Menu 1");
            }
        }
        if(paused){
         GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bamboo);
         GUI.skin = swordSkin;
         if (GUI.Button(new Rect(Screen.width/2-256,Screen.height/2-48, 512, 48), "Resume")) { 
            Time.timeScale = currentTimeScale; paused = false; pauseTime = 0; 
            new WaitForSeconds(0.5f);
            print(paused);
         }
         if (GUI.Button(new Rect(Screen.width/2-256,Screen.height/2+48, 512, 48), "Main Menu")) Application.LoadLevel("Menu 1");
      } else if(!paused) GUI.skin = mySkin;
      // Last so the death picture covers the whole screen.
      if(die) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dead);
   }
}
