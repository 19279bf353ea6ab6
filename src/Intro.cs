/*
 * Shows a splash: Update fades an image in over a full-screen backdrop from 2 to 7 seconds and out
 * afterwards, and from 10.5 seconds OnGUI shows a notice and a Start button that loads Menu 1.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
	public Texture2D fade;
	public Texture2D eye;
	public float alpha = 0f;
	public bool showC = false;
	public GUIStyle myStyle;

	// Update is called once per frame
	void Update ()
	{
		if (Time.time > 2 && Time.time < 7) 
		{
			if (alpha < 1)
			{
				// Steps are per frame, so at 60 fps alpha rises 0.3 per second and reaches 1 in
				// about 3.3 s.
				alpha += 0.005f;
			}
		}
		
		if (Time.time > 7) 
		{
			if (alpha > 0)
			{
				alpha -= 0.005f;
			}
		}
	}
	
	void OnGUI()
	{
		if (showC == false)
		{
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), fade);
			Color color = GUI.color;
			color.a = alpha;
			GUI.color = color;
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), eye);
		}
		
		if(showC == true)
		{
			print(showC);

			GUI.Label(new Rect(-50,(Screen.height/3),(Screen.width),20),"This software is owned and copyrighted by Dorderix Games.", myStyle);
			GUI.Label(new Rect(-50,(Screen.height/2.6f),(Screen.width),20),"Unauthorized reproduction or claim of ownership of this", myStyle);
			GUI.Label(new Rect(-50,(Screen.height/2.3f),(Screen.width),20),"software is illegal.", myStyle);
			GUI.Label(new Rect(-50,(Screen.height/2),(Screen.width),20),"(c) 2014 Alex Doe / Dorderix Games", myStyle);
		}

		if (Time.time > 10.5f) 
		{
			// Set after the checks above, so the notice appears from the next OnGUI call.
			showC = true;

			if (GUI.Button (new Rect (Screen.width / 2 -100, Screen.height - 100, 200, 100), "Start", myStyle)) 
			{
				Application.LoadLevel ("Menu 1");
			}
		}
	}
}
