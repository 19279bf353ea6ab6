/*
 * Shows a full-screen texture with a 48 by 48 ninja button near the right edge and switches scene
 * when a button is pressed or a deadline passes. Start fixes a five-second deadline and, in
 * gauntlet or endless mode, puts an extra button somewhere random. Update applies the deadline and
 * pauses on a double click by setting Time.timeScale to 0. Once the static flag lEightyFive is
 * set, Update rerolls roulette from 61 to 85 every frame until it names a level whose flag is
 * clear, then loads it.
 */
using UnityEngine;

[System.Serializable]
public class  L85 : MonoBehaviour{
    public Texture levelEightyFive;
    public Texture ninja;
    public GUISkin mySkin;
    public int roulette;
    /// <summary>
    /// Static, so it persists between scenes; L83 and L84 check it to skip Level 85 when rolling.
    /// </summary>
    public static bool lEightyFive = false;
	public bool paused;
	public float currentTimeScale;
	/// <summary>
	/// Either 0 or Time.time plus 0.3 from the first click of a possible double click.
	/// </summary>
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public GUISkin swordSkin;
	public Rect randRect;

	void Start(){
		roulette = 0;
		timer = Time.time + 5f;
		die = false;
		// The upper bound of the int Random.Range is exclusive, so x stays within 0 to
		// Screen.width - 50 and the button is never clipped.
		if (M1.gauntlet || M1.endless)
			randRect = new Rect (Random.Range (0, Screen.width - 49), Random.Range (0, Screen.height - 49), 48, 48);
	}

	void Update(){
		if (M1.timeMode) {
			// Five seconds after Start die is set, and at six seconds the scene returns to Menu 1.
			if (timer <= Time.time) {
				die = true;
				if (timer <= Time.time - 1f)
					Application.LoadLevel ("Menu 1");
			}
		}
		// While paused Time.time does not move, so pauseTime remains ahead of it and paused
		// survives each frame until Resume resets pauseTime.
		if (pauseTime <= Time.time)
			pauseTime = 0;

		if (pauseTime == 0)
			paused = false;

		// Example: a click at 7.0 s sets pauseTime to 7.3, a second click at 7.1 s pauses, and a
		// lone click at 8.0 s just opens a new window.
		if (Input.GetKeyDown ("mouse 0")) {
			if (!paused && pauseTime == 0) {
				pauseTime = Time.time + 0.3f;
			} else if (!paused && pauseTime >= Time.time)
				paused = !die;
		}
		currentTimeScale = 1f;
		if (paused)
			Time.timeScale = 0.0f;
		if (!paused)
			Time.timeScale = currentTimeScale;


		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest (touch.position)) {
			}
		}
		
		// roulette is 0 until the fixed button is pressed; a roll on an already flagged level
		// loads nothing and gets redrawn below.
		if (roulette == 61 && !L61.lSixtyOne) {
			Application.LoadLevel ("Level 61");
		}
		if (roulette == 62 && !L62.lSixtyTwo) {
			Application.LoadLevel ("Level 62");
		}
		if (roulette == 63 && !L63.lSixtyThree) {
			Application.LoadLevel ("Level 63");
		}
		if (roulette == 64 && !L64.lSixtyFour) {
			Application.LoadLevel ("Level 64");
		}
		if (roulette == 65 && !L65.lSixtyFive) {
			Application.LoadLevel ("Level 65");
		}
		if (roulette == 66 && !L66.lSixtySix) {
			Application.LoadLevel ("Level 66");
		}
		if (roulette == 67 && !L67.lSixtySeven) {
			Application.LoadLevel ("Level 67");
		}
		if (roulette == 68 && !L68.lSixtyEight) {
			Application.LoadLevel ("Level 68");
		}
		if (roulette == 69 && !L69.lSixtyNine) {
			Application.LoadLevel ("Level 69");
		}
		if (roulette == 70 && !L70.lSeventy) {
			Application.LoadLevel ("Level 70");
		}
		if (roulette == 71 && !L71.lSeventyOne) {
			Application.LoadLevel ("Level 71");
		}
		if (roulette == 72 && !L72.lSeventyTwo) {
			Application.LoadLevel ("Level 72");
		}
		if (roulette == 73 && !L73.lSeventyThree) {
			Application.LoadLevel ("Level 73");
		}
		if (roulette == 74 && !L74.lSeventyFour) {
			Application.LoadLevel ("Level 74");
		}
		if (roulette == 75 && !L75.lSeventyFive) {
			Application.LoadLevel ("Level 75");
		}
		if (roulette == 76 && !L76.lSeventySix) {
			Application.LoadLevel ("Level 76");
		}
		if (roulette == 77 && !L77.lSeventySeven) {
			Application.LoadLevel ("Level 77");
		}
		if (roulette == 78 && !L78.lSeventyEight) {
			Application.LoadLevel ("Level 78");
		}
		if (roulette == 79 && !L79.lSeventyNine) {
			Application.LoadLevel ("Level 79");
		}
		if (roulette == 80 && !L80.lEighty) {
			Application.LoadLevel ("Level 80");
		}
		if (roulette == 81 && !L81.lEightyOne) {
			Application.LoadLevel ("Level 81");
		}
		if (roulette == 82 && !L82.lEightyTwo) {
			Application.LoadLevel ("Level 82");
		}
		if (roulette == 83 && !L83.lEightyThree) {
			Application.LoadLevel ("Level 83");
		}
		if (roulette == 84 && !L84.lEightyFour) {
			Application.LoadLevel ("Level 84");
		}
		if (roulette == 85 && !lEightyFive){
			Application.LoadLevel("Level 85");
		}
		// Drawn once per frame; the chain above sees it on the following frame.
		if (lEightyFive)
			roulette = Random.Range (61, 86);
	}
	
	void OnGUI() {
		GUI.skin = mySkin;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levelEightyFive);
		// The endless button sits at randRect and picks a build index from 2 to 86, since the upper
		// bound of Random.Range is exclusive.
		if (M1.endless && !die && GUI.Button (randRect, ninja)) {
			M1.score++;
			roulette = Random.Range(2, 87);
			Application.LoadLevel(roulette);
		}
		// This is the last gauntlet stage, so its button returns to Menu 1.
		if (M1.gauntlet && !die && GUI.Button (randRect, ninja)) {
			Application.LoadLevel("Menu 1");
		}
		// On a 1280 by 720 screen, 1280 / 1.105 and 720 / 2.75 put the button at about x 1158, y
		// 262; it appears in every mode.
		if (!die && GUI.Button (new Rect (Screen.width / 1.105f, Screen.height/2.75f, 48, 48), ninja)) {
			lEightyFive = true;
			roulette = Random.Range(61, 86);
			paused = false;
			M1.hardDone++;
			// The goal is 25 presses in time mode or 12 otherwise; meeting it sets hardTimed and
			// returns to Menu 1.
			if (M1.timeMode && M1.hardDone >= 25) {
				M1.hardTimed = true;
				// Only writes when the stored value is lower, so earlier higher progress is kept.
				if (PlayerPrefs.GetInt("Level Complete") < 6)
					PlayerPrefs.SetInt("Level Complete", 6);
				Application.LoadLevel("Menu 1");
			}else if (!M1.timeMode && M1.hardDone >= 12){
				M1.hardTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 5)
					PlayerPrefs.SetInt("Level Complete", 5);
				Application.LoadLevel("Menu 1");
			}
		}
		
		
		if (paused) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Resetting pauseTime stops the next single click from being read as a second click
			// and pausing again.
			if (GUI.Button (new Rect(Screen.width/2 - 256, Screen.height/2 - (48), 512, 48), "Resume")) {
				Time.timeScale = currentTimeScale;
				paused = false;
				pauseTime = 0f;
				print(paused);
			}
			if (GUI.Button (new Rect(Screen.width/2 - 256, Screen.height/2 + (48), 512, 48), "Main Menu")) {
				Application.LoadLevel("Menu 1");
			}
		}else if (!paused)
			GUI.skin = mySkin;
		
		// Drawn last so the dead texture sits over the level and the buttons.
		if (die)
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dead);
		
	}
}
