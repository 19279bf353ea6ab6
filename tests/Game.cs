// Drives the game as the console player does: the player's build list, the stand-in's frame loop
// and mouse presses on what the last frame drew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static readonly List<string> Log = new List<string>();
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "ninja-tests-prefs.txt");

	/// <summary>A new game with clean static state and the given saved ints, at the given scene.</summary>
	public static void Start(string scene = "Intro", int levelComplete = 0, int score = 0)
	{
		foreach (FieldInfo field in typeof(M1).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		File.WriteAllText(prefs, $"Level Complete={levelComplete}\nScore={score}\n");
		Log.Clear();
		Engine.Log = Log.Add;
		Engine.Boot(BuildList.Scenes(), 1280, 720, prefs);
		Engine.Frame();
		if (scene != "Intro")
		{
			Application.LoadLevel(scene);
			Engine.Frame();
		}
	}

	public static int Saved(string key) => PlayerPrefs.GetInt(key);

	public static Drawing Find(string text) => Engine.Drawn.LastOrDefault(drawn => drawn.Text == text);

	public static IEnumerable<string> Texts => Engine.Drawn.Select(drawn => drawn.Text);

	/// <summary>Presses a point, then lets the game run on for a few frames.</summary>
	public static void Press(float x, float y, int frames = 3)
	{
		Engine.Frame(new Vector2(x, y));
		for (int frame = 0; frame < frames; frame++)
		{
			Engine.Frame();
		}
	}

	/// <summary>Presses the middle of what the last frame drew with this text or texture name.</summary>
	public static void Press(string text, int frames = 3)
	{
		Rect rect = Find(text)?.Rect ?? throw new InvalidOperationException($"{text} is not on screen in {Engine.Scene}");
		Press(rect.x + rect.width / 2, rect.y + rect.height / 2, frames);
	}

	public static int Level => Engine.Scene.StartsWith("Level ") ? int.Parse(Engine.Scene.Substring(6)) : 0;
}
