/*
 * Runs one level scene. A click on its ninja button sets L55.lFiftyFive, counts a clear in
 * M1.medDone, and either ends the run at a clear threshold or rolls a level from 31 to 60. Each
 * Update loads the rolled level if that level's static flag is unset. Update also runs the
 * time-mode countdown and a double-click pause. OnGUI draws the background, the gauntlet or
 * endless button at the randRect chosen in Start, and the pause and death overlays.
 */
using UnityEngine;

[System.Serializable]
public class L55 : MonoBehaviour {

	
	public Texture levelFiftyFive;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Static, so it persists across scenes; L53 and L54 check it when they roll 55.
	/// </summary>
	public static bool lFiftyFive;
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
	// Game-time deadline 15 seconds after Start; it matters only when M1.timeMode is set.
	timer = Time.time + 15;
	die = false;
	if (M1.gauntlet == true || M1.endless == true){
	// The exclusive int maximum keeps the 48x48 button on screen: on 1280 wide, x ranges 0 to
	// 1230.
	randRect = new Rect(Random.Range(0,Screen.width-49),Random.Range(0,Screen.height-49),48,48);
	}
}
public void Update () {
// With timer 15, die is set from Time.time 15 and the menu loads from 16, showing the dead image
// for one second.
if (M1.timeMode == true && timer<=Time.time){
die = true;
if (timer<=Time.time-1){
			Application.LoadLevel("Menu 1");	
		}

}
// A zero timeScale freezes Time.time, so while paused this never clears pauseTime; only Resume
// ends the pause.
if (pauseTime<=Time.time){
pauseTime = 0;
}
if (pauseTime == 0){
paused = false;
}
if (Input.GetKeyDown("mouse 0")){
// The first click sets pauseTime 0.30 s ahead; a second click before then pauses unless die is
// set.
if (!paused && pauseTime == 0){
pauseTime = Time.time+.30f;
}else if (!paused && pauseTime >= Time.time){
paused = !die;
}
}
currentTimeScale = 1;
		if (paused == true){
			Time.timeScale = 0.0f;
		}
		if (paused == false){
			Time.timeScale = currentTimeScale;
		}
	foreach (Touch touchLoc in Input.touches)
	{
			if (guiTexture.HitTest (touchLoc.position))
			{
			}
		}
// roulette starts at 0 and matches nothing until a roll; a value rolled in one frame is tested in
// the next.
if (roulette==31){
	if ((!L31.lThirtyOne))
	{
	   Application.LoadLevel("Level 31");
		}
}
if (roulette==32){
	if ((!L32.lThirtyTwo))
	{
	   Application.LoadLevel("Level 32");
		}
}
if (roulette==33){
	if ((!L33.lThirtyThree))
	{
	   Application.LoadLevel("Level 33");
		}
}
if (roulette==34){
	if ((!L34.lThirtyFour))
	{
	   Application.LoadLevel("Level 34");
		}
}
if (roulette==35){
	if ((!L35.lThirtyFive))
	{
	   Application.LoadLevel("Level 35");
		}
}
if (roulette==36){
	if ((!L36.lThirtySix))
	{
	   Application.LoadLevel("Level 36");
		}
}
if (roulette==37){
	if ((!L37.lThirtySeven))
	{
	   Application.LoadLevel("Level 37");
		}
}
if (roulette==38){
	if ((!L38.lThirtyEight))
	{
	   Application.LoadLevel("Level 38");
		}
}
if (roulette==39){
	if ((!L39.lThirtyNine))
	{
	   Application.LoadLevel("Level 39");
		}
}
if (roulette==40){
	if ((!L40.lForty))
	{
	   Application.LoadLevel("Level 40");
		}
}
if (roulette==41){
	if ((!L41.lFortyOne))
	{
	   Application.LoadLevel("Level 41");
		}
}
if (roulette==42){
	if ((!L42.lFortyTwo))
	{
	   Application.LoadLevel("Level 42");
		}
}
if (roulette==43){
	if ((!L43.lFortyThree))
	{
	   Application.LoadLevel("Level 43");
		}
}
if (roulette==44){
	if ((!L44.lFortyFour))
	{
	   Application.LoadLevel("Level 44");
		}
}
if (roulette==45){
	if ((!L45.lFortyFive))
	{
	   Application.LoadLevel("Level 45");
		}
}
if (roulette==46){
	if ((!L46.lFortySix))
	{
	   Application.LoadLevel("Level 46");
		}
}
if (roulette==47){
	if ((!L47.lFortySeven))
	{
	   Application.LoadLevel("Level 47");
		}
}
if (roulette==48){
	if ((!L48.lFortyEight))
	{
	   Application.LoadLevel("Level 48");
		}
}
if (roulette==49){
	if ((!L49.lFortyNine))
	{
	   Application.LoadLevel("Level 49");
		}
}
if (roulette==50){
	if ((!L50.lFifty))
	{
	   Application.LoadLevel("Level 50");
		}
}
if (roulette==51){
	if ((!L51.lFiftyOne))
	{
	   Application.LoadLevel("Level 51");
		}
}
if (roulette==52){
	if ((!L52.lFiftyTwo))
	{
	   Application.LoadLevel("Level 52");
		}
}
if (roulette==53){
	if ((!L53.lFiftyThree))
	{
	   Application.LoadLevel("Level 53");
		}
}
if (roulette==54){
	if ((!L54.lFiftyFour))
	{
	   Application.LoadLevel("Level 54");
		}
}
// This flag is set before the button rolls, so this branch cannot bring Level 55 back after a
// click here.
if (roulette==55){
	if ((!lFiftyFive))
	{
	   Application.LoadLevel("Level 55");
		}
}
if (roulette==56){
	if ((!L56.lFiftySix))
	{
	   Application.LoadLevel("Level 56");
		}
}
if (roulette==57){
	if ((!L57.lFiftySeven))
	{
	   Application.LoadLevel("Level 57");
		}
}
if (roulette==58){
	if ((!L58.lFiftyEight))
	{
	   Application.LoadLevel("Level 58");
		}
}
if (roulette==59){
	if ((!L59.lFiftyNine))
	{
	   Application.LoadLevel("Level 59");
		}
}
if (roulette==60){
	if ((!L60.lSixty))
	{
	   Application.LoadLevel("Level 60");
		}
}

// Draws again every frame until a roll lands on an unset flag; if all thirty are set, no level
// loads.
if (lFiftyFive == true){
roulette = Random.Range(31, 61);
		}
		
		
}

public void OnGUI () {
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), levelFiftyFive);
		//random ninja buttons
		if (M1.endless == true){
			if (!die && GUI.Button ((Rect)randRect, ninja)){
				M1.score = M1.score+1;
				// Loads build index 2 to 86, as Range excludes 87, after adding a point.
				roulette = Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet == true){
			if (!die && GUI.Button ((Rect)randRect, ninja)){
				
				// Gauntlet mode goes on to Level 56 without touching the flag or medDone.
				Application.LoadLevel("Level 56");
				}
			}
		
		//end of random level buttons
		
		if (!die && GUI.Button (new Rect (Screen.width/2.06f, Screen.height/1.60f, 48, 48), ninja)){
			
			// The button sits at (Screen.width/2.06, Screen.height/1.60), about (621, 450) on a
			// 1280x720 screen, below the middle since GUI y grows downward.
			paused = false;
			lFiftyFive = true;
			roulette = Random.Range(31, 61);
			print (roulette);
			M1.medDone = M1.medDone+1;
			// Timed runs finish after 30 clears and untimed runs after 14; "Level Complete" is
			// only raised, to 4 or 3.
			if ((M1.timeMode == true) && (M1.medDone >= 30)){
				M1.medTimed = true;
				if (PlayerPrefs.GetInt("Level Complete") < 4){
			        PlayerPrefs.SetInt("Level Complete", 4);
			        }
				Application.LoadLevel("Menu 1");
		        }else if ((M1.timeMode == false) && (M1.medDone >= 14)){
		        	M1.medTimed = true;
		        	if (PlayerPrefs.GetInt("Level Complete") < 3){
			        PlayerPrefs.SetInt("Level Complete", 3);
			        }
					Application.LoadLevel("Menu 1");
				}
			}
			
		if (paused == true){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), bamboo);
			GUI.skin = swordSkin;
			// Both 512-wide buttons start at Screen.width/2-256 so they are centred, 48 pixels
			// above and below the middle.
			if (GUI.Button (new Rect (Screen.width/2 -256,Screen.height/2 -48,512,48), "Resume")){
			Time.timeScale = currentTimeScale;
			paused = false;
			pauseTime = 0;
			print(paused);
			}
			if (GUI.Button (new Rect (Screen.width/2 -256,Screen.height/2 +48,512,48), "Main Menu")){
			Application.LoadLevel("Menu 1");
			}
		}else if (paused == false){
		GUI.skin = mySkin;
		}
		if (die == true){
			// Drawn last, over the pause menu and the level.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), dead);
			}
	}
}
