/*
 * Runs one level scene with a ninja button. Clicking it sets this level's static flag, counts a
 * clear in M1.medDone, and then either returns to the menu at a threshold or rolls a level from 31
 * to 60 for Update to load. Update also applies the time-mode limit and a double-click pause, and
 * OnGUI draws the scene, the mode buttons and the overlays. Start sets timer and randRect before
 * the first Update or OnGUI pass.
 */
using UnityEngine;

[System.Serializable]
public class L53 : MonoBehaviour {

	
	public Texture levelFiftyThree;
	public Texture ninja;
	public GUISkin mySkin;
	public int roulette;
	/// <summary>
	/// Static, so it survives scene loads; L54 and L55 read it when their rolls land on 53.
	/// </summary>
	public static bool lFiftyThree;
	public bool paused;
	public float currentTimeScale;
	public float pauseTime;
	public Texture bamboo;
	public float timer;
	public bool die;
	public Texture dead;
	public GUISkin swordSkin;
	/// <summary>
	/// Stored as object and cast back to Rect in OnGUI; Start assigns it only under the gauntlet or
	/// endless flags, which also guard the casts.
	/// </summary>
	public object randRect;
	
	public void Start () {
	roulette = 0;
	
	timer = Time.time + 15;
	die = false;
	if (M1.gauntlet == true || M1.endless == true){
	// Int Range excludes its maximum, so x is at most Screen.width-50 and the 48-pixel button
	// stays fully on screen.
	randRect = new Rect(Random.Range(0,Screen.width-49),Random.Range(0,Screen.height-49),48,48);
	}
}
public void Update () {
// Past the limit, die disables the buttons and shows the dead image; a second later the menu
// loads, at Time.time 16 for a limit of 15.
if (M1.timeMode == true && timer<=Time.time){
die = true;
if (timer<=Time.time-1){
			Application.LoadLevel("Menu 1");	
		}

}
// Time.time stops advancing while timeScale is 0, so during a pause pauseTime stays ahead and this
// reset waits until Resume clears it.
if (pauseTime<=Time.time){
pauseTime = 0;
}
if (pauseTime == 0){
paused = false;
}
if (Input.GetKeyDown("mouse 0")){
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


// A roll made at the end of the previous frame is tested here: for 42, Level 42 loads unless
// L42.lFortyTwo is already set.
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
// The button sets this flag before rolling, so after a click here this branch never reloads Level
// 53.
if (roulette==53){
	if ((!lFiftyThree))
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
if (roulette==55){
	if ((!L55.lFiftyFive))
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

// Redraws every frame until a roll hits an unset flag; if all thirty are set nothing loads, and a
// later visit with this flag already set starts redrawing at once.
if (lFiftyThree == true){
roulette = Random.Range(31, 61);
		}
		
}

public void OnGUI () {
		GUI.skin = mySkin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), levelFiftyThree);
		//random ninja buttons
		if (M1.endless == true){
			if (!die && GUI.Button ((Rect)randRect, ninja)){
				M1.score = M1.score+1;
				// Range excludes 87, so this loads a build index from 2 to 86 after adding a
				// point.
				roulette = Random.Range(2, 87);
				Application.LoadLevel(roulette);
			}
		}
		if (M1.gauntlet == true){
			if (!die && GUI.Button ((Rect)randRect, ninja)){
				
				// Gauntlet mode moves straight to Level 54 without setting the flag or medDone.
				Application.LoadLevel("Level 54");
				}
			}
		
		//end of random level buttons
		
		if (!die && GUI.Button (new Rect (Screen.width/2.2f, -6, 48, 48), ninja)){
			
			// The button sits at x = Screen.width/2.2, about 582 on a 1280-wide screen, and y -6,
			// partly above the top edge.
			paused = false;
			lFiftyThree = true;
			roulette = Random.Range(31, 61);
			print (roulette);
			M1.medDone = M1.medDone+1;
			// Timed runs end after 30 clears and untimed runs after 14; these branches only raise
			// "Level Complete", to 4 or 3.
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
			// Starting at Screen.width/2-256 centres the 512-wide buttons, 48 pixels above and
			// below the middle.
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
			// Drawn last so the dead image also covers the pause menu.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), dead);
			}
}
}
