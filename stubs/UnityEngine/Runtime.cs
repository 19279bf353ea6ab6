// A stand-in for the Unity engine: time, screen, randomness, saved settings, scene loading and input.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		/// <summary>Grows by each frame's time × timeScale, so it stands still while timeScale is 0.</summary>
		public static float time => (float)now;

		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>min up to max − 1, never max.</summary>
		public static int Range(int min, int max)
		{
			return max > min ? source.Next(min, max) : min;
		}
	}

	/// <summary>Ints kept as "key=value" lines in a plain text file, so they outlive a run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		internal static void Open(string path)
		{
			file = path;
			ints.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int split = line.LastIndexOf('=');
					ints[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
		}

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			File.WriteAllLines(file, ints.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	/// <summary>A load asks for a scene of the build list; it takes place at the start of the next frame.</summary>
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.Request(Engine.IndexOf(name), "'" + name + "'");
		}

		public static void LoadLevel(int index)
		{
			Engine.Request(index, index.ToString());
		}
	}

	/// <summary>The player is driven by the mouse: a press counts in its own frame, and there are no touches.</summary>
	public static class Input
	{
		internal static bool pressed;

		/// <summary>The last press, with y counted from the bottom of the screen.</summary>
		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches => new Touch[0];

		public static bool GetKeyDown(string name)
		{
			return pressed && name == "mouse 0";
		}

		public static bool GetMouseButtonDown(int button)
		{
			return pressed && button == 0;
		}
	}
}
