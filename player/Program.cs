// The console player: the part of the Unity player that this game needs. It holds the build list,
// starts the game at scene 0 and turns commands read from standard input into frames and presses.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class BuildList
{
	/// <summary>Index 0 "Intro", 1 "Menu 1" and N + 1 "Level N" for N = 1 to 85.</summary>
	public static IEnumerable<(string name, Func<MonoBehaviour> make)> Scenes()
	{
		yield return ("Intro", () => new Intro());
		yield return ("Menu 1", () => new M1());
		for (int n = 1; n <= 85; n++)
		{
			Type script = typeof(M1).Assembly.GetType("L" + n);
			yield return ("Level " + n, () => (MonoBehaviour)Activator.CreateInstance(script));
		}
	}
}

public static class Program
{
	const float ClickTime = 0.1f;
	static string last;
	static int repeats;

	public static void Main()
	{
		Engine.Log = Echo;
		Engine.Boot(BuildList.Scenes(), 1280, 720, "PlayerPrefs.txt");
		Engine.Frame();
		Show();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "quit")
			{
				break;
			}
			if (words[0] == "click" && words.Length == 3 && Number(words[1], out float x) && Number(words[2], out float y))
			{
				Engine.Frame(new Vector2(x, y));
				Engine.Run(ClickTime - Engine.FrameTime);
			}
			else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out float seconds))
			{
				Engine.Run(seconds);
			}
			else
			{
				Console.WriteLine("commands: click X Y, wait S, quit");
				continue;
			}
			Show();
		}
		Flush();
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>A line that comes again and again is held back and printed once with its count.</summary>
	static void Echo(string line)
	{
		if (line == last)
		{
			repeats++;
			return;
		}
		Flush();
		last = line;
		repeats = 1;
	}

	static void Flush()
	{
		if (last != null)
		{
			Console.WriteLine(repeats > 1 ? $"{last} (x{repeats})" : last);
		}
		last = null;
	}

	/// <summary>The current scene, Time.time and what the last frame drew, in drawing order.</summary>
	static void Show()
	{
		Flush();
		Console.WriteLine($"== {Engine.Scene}, time {Time.time.ToString("0.00", CultureInfo.InvariantCulture)}");
		foreach (Drawing drawn in Engine.Drawn)
		{
			string text = drawn.Kind == "texture" || drawn.Kind == "image button" ? drawn.Text : "\"" + drawn.Text + "\"";
			string rect = drawn.Kind.EndsWith("button") ? " " + drawn.Rect : "";
			string alpha = drawn.Alpha < 1 ? " alpha " + drawn.Alpha.ToString("0.00", CultureInfo.InvariantCulture) : "";
			Console.WriteLine($"  {drawn.Kind} {text}{rect}{alpha}");
		}
		foreach (UnityEngine.Object made in Engine.Objects)
		{
			Console.WriteLine($"  object {made.name}" + (made is GameObject placed ? " at " + placed.transform.position : ""));
		}
	}
}
