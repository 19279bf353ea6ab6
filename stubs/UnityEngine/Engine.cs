// A stand-in for the Unity engine: the player's frame loop. It runs the current scene of the build
// list frame by frame, as Unity does, for a host (the console player, the tests) to drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What a frame drew: a texture, a button (by text or by texture) or a label.</summary>
	public record Drawing(string Kind, string Text, Rect Rect, float Alpha);

	public static class Engine
	{
		public const float FrameTime = 1f / 60;

		static readonly Type[] art = { typeof(Texture), typeof(Texture2D), typeof(GameObject), typeof(GUISkin), typeof(GUIStyle) };
		static (string name, Func<MonoBehaviour> make)[] scenes;
		static int? pending;
		static bool started;
		static Vector2? press;

		/// <summary>Where print(), scene loads and errors go.</summary>
		public static Action<string> Log = Console.WriteLine;

		public static string Scene { get; private set; }
		public static MonoBehaviour Script { get; private set; }
		/// <summary>The objects made by Instantiate since the scene loaded.</summary>
		public static List<Object> Objects { get; } = new List<Object>();
		/// <summary>What the last frame drew, in drawing order.</summary>
		public static List<Drawing> Drawn { get; } = new List<Drawing>();

		/// <summary>Starts the game afresh: scene 0 of the build list loads in the first frame.</summary>
		public static void Boot(IEnumerable<(string name, Func<MonoBehaviour> make)> buildList, int width, int height, string prefsFile)
		{
			scenes = buildList.ToArray();
			Screen.width = width;
			Screen.height = height;
			PlayerPrefs.Open(prefsFile);
			Time.now = 0;
			Time.timeScale = 1;
			Scene = null;
			Script = null;
			Objects.Clear();
			Drawn.Clear();
			pending = 0;
		}

		/// <summary>One frame, with a mouse press at a GUI point (0, 0 at the top left) or none.</summary>
		public static void Frame(Vector2? click = null)
		{
			if (pending is int next)
			{
				pending = null;
				Load(next);
			}
			press = click;
			Input.pressed = click != null;
			if (click is Vector2 point)
			{
				Input.mousePosition = new Vector3(point.x, Screen.height - point.y, 0);
			}
			if (!started)
			{
				started = true;
				Send("Start");
			}
			if (click != null)
			{
				Send("OnMouseDown");
			}
			Send("Update");
			Drawn.Clear();
			GUI.skin = null;
			GUI.color = new Color(1, 1, 1, 1);
			Send("OnGUI");
			Time.now += FrameTime * Time.timeScale;
			press = null;
			Input.pressed = false;
		}

		/// <summary>Runs the game for a number of seconds without input.</summary>
		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
			{
				Frame();
			}
		}

		internal static int IndexOf(string name)
		{
			return Array.FindIndex(scenes, scene => scene.name == name);
		}

		internal static void Request(int index, string asked)
		{
			if (index < 0 || index >= scenes.Length)
			{
				Log("Error: scene " + asked + " is not in the build list");
			}
			else
			{
				pending = index;
			}
		}

		internal static void Draw(string kind, string text, Rect rect)
		{
			Drawn.Add(new Drawing(kind, text, rect, GUI.color.a));
		}

		/// <summary>The first button drawn in a frame that holds the frame's press takes it.</summary>
		internal static bool Press(string kind, string text, Rect rect)
		{
			Draw(kind, text, rect);
			if (press is Vector2 point && rect.Contains(point))
			{
				press = null;
				return true;
			}
			return false;
		}

		static void Load(int index)
		{
			Objects.Clear();
			Scene = scenes[index].name;
			Script = scenes[index].make();
			// Scenes are not written: their art is blank placeholders named after the fields.
			foreach (FieldInfo field in Script.GetType().GetFields())
			{
				if (Array.IndexOf(art, field.FieldType) >= 0 && field.GetValue(Script) == null)
				{
					object blank = Activator.CreateInstance(field.FieldType);
					if (blank is Object named)
					{
						named.name = field.Name;
					}
					field.SetValue(Script, blank);
				}
			}
			started = false;
			Log("Loaded scene " + Scene);
		}

		/// <summary>Calls a script's message (Start, Update, OnGUI, OnMouseDown) by name, private or public.</summary>
		static void Send(string message)
		{
			Script.GetType()
				.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(Script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
