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

	/// <summary>A new game at scene 0, with clean static state and the given saved ints.</summary>
	public static void Start(int levelComplete = 0, int score = 0, IEnumerable<(string, Func<MonoBehaviour>)> scenes = null)
	{
		foreach (FieldInfo field in typeof(M1).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (!field.IsInitOnly && !field.IsLiteral)
			{
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
		File.WriteAllText(prefs, $"Level Complete={levelComplete}\nScore={score}\n");
		Log.Clear();
		Engine.Log = Log.Add;
		Engine.Boot(scenes ?? BuildList.Scenes(), 1280, 720, prefs);
		Engine.Frame();
	}

	/// <summary>Loads a scene by name and runs its first frame.</summary>
	public static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	public static int Saved(string key) => PlayerPrefs.GetInt(key);

	/// <summary>The first thing the last frame drew with this text or texture name.</summary>
	public static Drawing Find(string text) => Engine.Drawn.FirstOrDefault(drawn => drawn.Text == text);

	/// <summary>A frame with a press at a point.</summary>
	public static void Press(float x, float y)
	{
		Engine.Frame(new Vector2(x, y));
	}

	/// <summary>A press on the middle of what the last frame drew with this text or texture name.</summary>
	public static void Press(string text)
	{
		Rect rect = Find(text)?.Rect ?? throw new InvalidOperationException($"{text} is not on screen in {Engine.Scene}");
		Press(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	/// <summary>Runs frames until a scene loads, for ten seconds at the most.</summary>
	public static void AwaitLoad()
	{
		int loads = Log.Count(line => line.StartsWith("Loaded scene"));
		for (int frame = 0; frame < 600 && Log.Count(line => line.StartsWith("Loaded scene")) == loads; frame++)
		{
			Engine.Frame();
		}
	}

	/// <summary>The number of the level on screen, or 0.</summary>
	public static int Level => Engine.Scene.StartsWith("Level ") ? int.Parse(Engine.Scene.Substring(6)) : 0;
}
