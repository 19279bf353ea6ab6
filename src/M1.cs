/*
 * Main menu. On start it stores a higher endless score, unlocks modes from the saved "Level
 * Complete" value and resets the per-run counters. Its buttons set M1's static mode flags, which
 * level scripts read after scene loads, and most of them store a random number in roulette. Update
 * then turns that number into a "Level N" scene load on a later frame. Endless mode instead loads
 * a random scene by build index straight away, and gauntlet loads "Level 1" directly.
 */
using UnityEngine;

[System.Serializable]
public class M1 : MonoBehaviour
{
public Texture menu;
public Texture sword;
public GUISkin mySkin;
public GUISkin ninSkin;
/// <summary>
/// 0 means no pick; buttons set it and Update consumes it.
/// </summary>
public int roulette = 0; 
public GUIStyle whiteStyle;
/// <summary>
/// These are static so they survive LoadLevel; level scripts read and write them.
/// </summary>
public static bool easyUntimed;
public static bool easyTimed;
public static bool medUntimed;
public static bool medTimed;
public static bool hardUntimed;
public static bool hardTimed;
public static bool allLevels;
public static bool gauntlet;
public static bool endless;
/// <summary>
/// Counts levels finished in the current run; L9 compares it with 30 or 14.
/// </summary>
public static int easyDone;
public static int medDone;
public static int hardDone;
public static bool timeMode;
/// <summary>
/// Current endless run score, added to by levels and saved below when it beats the record.
/// </summary>
public static int score;

	void Start(){
	// Start runs again on each return to the menu, so a run scoring 7 over a saved 5 stores 7, and
	// a lower score leaves the save unchanged.
	if (PlayerPrefs.GetInt("Score") < score){
	PlayerPrefs.SetInt("Score", score);
	} 
	//Character Progression (My savior)
	if(PlayerPrefs.GetInt("Level Complete") >= 1){
    // Unlock ladder: 1 unlocks easy timed, 2 normal (checked in OnGUI), 3 normal timed, 4 hard
    // (OnGUI), 5 hard timed, 6 gauntlet. A saved value of 3 sets easyTimed and medTimed but not
    // hardTimed. Flags are only set true here and keep earlier values.
    easyTimed = true;
    }
    
    if(PlayerPrefs.GetInt("Level Complete") >= 3){
    medTimed = true;
    }
    
    if(PlayerPrefs.GetInt("Level Complete") >= 5){
    hardTimed = true;
    }
    
    if(PlayerPrefs.GetInt("Level Complete") >= 6){
    allLevels = true;
    }
    print(PlayerPrefs.GetInt("Level Complete"));
    
    //Play info
    easyDone = 0;
    // Each visit to the menu starts a fresh run: counters are zeroed and timed and gauntlet modes
    // switched off; endless is left as it was.
    medDone = 0;
    hardDone = 0;
    timeMode = false;
    gauntlet = false;	
	}
		
    void Update () {
		//Roulette Select
		if(roulette == 1){
		// Values 1 to 85 map to the scene named "Level N"; 0 or any other value loads nothing.
		Application.LoadLevel("Level 1");
		} else if(roulette == 2){
		Application.LoadLevel("Level 2");
		}else if(roulette == 3){
		Application.LoadLevel("Level 3");
		}else if(roulette == 4){
		Application.LoadLevel("Level 4");
		}else if(roulette == 5){
		Application.LoadLevel("Level 5");
		}else if(roulette == 6){
		Application.LoadLevel("Level 6");
		}else if(roulette == 7){
		Application.LoadLevel("Level 7");
		}else if(roulette == 8){
		Application.LoadLevel("Level 8");
		}else if(roulette == 9){
		Application.LoadLevel("Level 9");
		}else if(roulette == 10){
		Application.LoadLevel("Level 10");
		}else if(roulette == 11){
		Application.LoadLevel("Level 11");
		}else if(roulette == 12){
		Application.LoadLevel("Level 12");
		}else if(roulette == 13){
		Application.LoadLevel("Level 13");
		}else if(roulette == 14){
		Application.LoadLevel("Level 14");
		}else if(roulette == 15){
		Application.LoadLevel("Level 15");
		}else if(roulette == 16){
		Application.LoadLevel("Level 16");
		}else if(roulette == 17){
		Application.LoadLevel("Level 17");
		}else if(roulette == 18){
		Application.LoadLevel("Level 18");
		}else if(roulette == 19){
		Application.LoadLevel("Level 19");
		}else if(roulette == 20){
		Application.LoadLevel("Level 20");
		}else if(roulette == 21){
		Application.LoadLevel("Level 21");
		}else if(roulette == 22){
		Application.LoadLevel("Level 22");
		}else if(roulette == 23){
		Application.LoadLevel("Level 23");
		}else if(roulette == 24){
		Application.LoadLevel("Level 24");
		}else if(roulette == 25){
		Application.LoadLevel("Level 25");
		}else if(roulette == 26){
		Application.LoadLevel("Level 26");
		}else if(roulette == 27){
		Application.LoadLevel("Level 27");
		}else if(roulette == 28){
		Application.LoadLevel("Level 28");
		}else if(roulette == 29){
		Application.LoadLevel("Level 29");
		}else if(roulette == 30){
		Application.LoadLevel("Level 30");
		}else if(roulette == 31){
		Application.LoadLevel("Level 31");
		}else if(roulette == 32){
		Application.LoadLevel("Level 32");
		}else if(roulette == 33){
		Application.LoadLevel("Level 33");
		}else if(roulette == 34){
		Application.LoadLevel("Level 34");
		}else if(roulette == 35){
		Application.LoadLevel("Level 35");
		}else if(roulette == 36){
		Application.LoadLevel("Level 36");
		}else if(roulette == 37){
		Application.LoadLevel("Level 37");
		}else if(roulette == 38){
		Application.LoadLevel("Level 38");
		}else if(roulette == 39){
		Application.LoadLevel("Level 39");
		}else if(roulette == 40){
		Application.LoadLevel("Level 40");
		}else if(roulette == 41){
		Application.LoadLevel("Level 41");
		}else if(roulette == 42){
		Application.LoadLevel("Level 42");
		}else if(roulette == 43){
		Application.LoadLevel("Level 43");
		}else if(roulette == 44){
		Application.LoadLevel("Level 44");
		}else if(roulette == 45){
		Application.LoadLevel("Level 45");
		}else if(roulette == 46){
		Application.LoadLevel("Level 46");
		}else if(roulette == 47){
		Application.LoadLevel("Level 47");
		}else if(roulette == 48){
		Application.LoadLevel("Level 48");
		}else if(roulette == 49){
		Application.LoadLevel("Level 49");
		}else if(roulette == 50){
		Application.LoadLevel("Level 50");
		}else if(roulette == 51){
		Application.LoadLevel("Level 51");
		}else if(roulette == 52){
		Application.LoadLevel("Level 52");
		}else if(roulette == 53){
		Application.LoadLevel("Level 53");
		}else if(roulette == 54){
		Application.LoadLevel("Level 54");
		}else if(roulette == 55){
		Application.LoadLevel("Level 55");
		}else if(roulette == 56){
		Application.LoadLevel("Level 56");
		}else if(roulette == 57){
		Application.LoadLevel("Level 57");
		}else if(roulette == 58){
		Application.LoadLevel("Level 58");
		}else if(roulette == 59){
		Application.LoadLevel("Level 59");
		}else if(roulette == 60){
		Application.LoadLevel("Level 60");
		}else if(roulette == 61){
		Application.LoadLevel("Level 61");
		}else if(roulette == 62){
		Application.LoadLevel("Level 62");
		}else if(roulette == 63){
		Application.LoadLevel("Level 63");
		}else if(roulette == 64){
		Application.LoadLevel("Level 64");
		}else if(roulette == 65){
		Application.LoadLevel("Level 65");
		}else if(roulette == 66){
		Application.LoadLevel("Level 66");
		}else if(roulette == 67){
		Application.LoadLevel("Level 67");
		}else if(roulette == 68){
		Application.LoadLevel("Level 68");
		}else if(roulette == 69){
		Application.LoadLevel("Level 69");
		}else if(roulette == 70){
		Application.LoadLevel("Level 70");
		}else if(roulette == 71){
		Application.LoadLevel("Level 71");
		}else if(roulette == 72){
		Application.LoadLevel("Level 72");
		}else if(roulette == 73){
		Application.LoadLevel("Level 73");
		}else if(roulette == 74){
		Application.LoadLevel("Level 74");
		}else if(roulette == 75){
		Application.LoadLevel("Level 75");
		}else if(roulette == 76){
		Application.LoadLevel("Level 76");
		}else if(roulette == 77){
		Application.LoadLevel("Level 77");
		}else if(roulette == 78){
		Application.LoadLevel("Level 78");
		}else if(roulette == 79){
		Application.LoadLevel("Level 79");
		}else if(roulette == 80){
		Application.LoadLevel("Level 80");
		}else if(roulette == 81){
		Application.LoadLevel("Level 81");
		}else if(roulette == 82){
		Application.LoadLevel("Level 82");
		}else if(roulette == 83){
		Application.LoadLevel("Level 83");
		}else if(roulette == 84){
		Application.LoadLevel("Level 84");
		}else if(roulette == 85){
		Application.LoadLevel("Level 85");
		}

	//End Roulette
	}
	
	void OnGUI ()
	{
	 // Full-screen menu background is drawn first, so the buttons appear on top.
	 GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), menu);
	 
	GUI.skin = ninSkin;
	// Blank 44x44 button, about (316, 340) on a 1200x800 screen; clicking it reveals the endless
	// button and high-score label further down.
	if(GUI.Button(new Rect(Screen.width/3.8f , Screen.height/2.35f, 44, 44), "")){
	endless = true;
		}
		
	GUI.skin = mySkin;
	
	GUI.Label(new Rect(Screen.width/3 - 25, Screen.height - 100, Screen.width, 20), "DOUBLE TAP TO PAUSE LEVELS", whiteStyle);	
	// Easy draws 1 to 30, normal 31 to 60 and hard 61 to 85, since Range with ints excludes its
	// upper bound; each mode button also clears endless, hiding the endless controls.
	if (GUI.Button(new Rect(72, Screen.height/2, 512, 48), "EASY MODE")){
		roulette = Random.Range(1, 31);
		endless = false;
		} 
		
	if(easyTimed == true){
	if (GUI.Button(new Rect(72, Screen.height/2 + 48, 512, 48), "EASY TIMED MODE")){
		roulette = Random.Range(1, 31);		
		timeMode = true;	
		endless = false;
		}    
        }
    
    // Read from PlayerPrefs each frame rather than from a cached flag, so normal mode needs a
    // saved value of at least 2.
    if(PlayerPrefs.GetInt("Level Complete") >= 2){
	if (GUI.Button(new Rect(72, Screen.height/2 + 96, 512, 48), "NORMAL MODE")){
		roulette = Random.Range(31, 61);	
		endless = false;
	}
    }
    
    if(medTimed == true){
	if (GUI.Button(new Rect(72, Screen.height/2 + 144, 512, 48), "NORMAL TIMED MODE")){
		roulette = Random.Range(31, 61);	
		timeMode = true;	
		endless = false;
		}    
        }
    
    if(PlayerPrefs.GetInt("Level Complete") >= 4){
    	if (GUI.Button(new Rect(Screen.width/2, Screen.height/2, 512, 48), "HARD MODE")){
		// 61 to 85 ends at the highest branch in Update.
		roulette = Random.Range(61, 86);	
		endless = false;
		} 
		} 
		
    if(hardTimed == true){	    
    	if (GUI.Button(new Rect(Screen.width/2, Screen.height/2 + 48, 512, 48), "HARD TIMED MODE")){
		roulette = Random.Range(61, 86);		
		timeMode = true;
		endless = false;
		}    
    	}
    	
   	if(allLevels ==	true){
	if (GUI.Button(new Rect(Screen.width/2, Screen.height/2 + 96, 512, 48), "GAUNTLET MODE")){
		// Gauntlet runs timed and starts at "Level 1"; each level's own gauntlet button then loads
		// the next, for example L9 loads "Level 10".
		gauntlet = true;				
		timeMode = true;
		endless = false;	
		Application.LoadLevel("Level 1");
		} 
		}
		
	if(endless == true){
	if (GUI.Button(new Rect(Screen.width/2, Screen.height/2 + 144, 512, 48), "ENDLESS MODE")){		
		timeMode = true;
		// Random build index from 2 to 86, loaded at once by index, bypassing roulette; score
		// restarts at 0 for the new run.
		roulette = Random.Range(2, 87);		
		score = 0;			
		Application.LoadLevel(roulette);			
		} 
		
		// Shows the saved record, which Start updates only when the menu loads again.
		GUI.Label(new Rect(64, 32, Screen.width, 64), "ENDLESS HIGH SCORE: " + PlayerPrefs.GetInt("Score"));
		}	
		}
}
