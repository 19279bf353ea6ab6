// A stand-in for the Unity engine: the object types that the game's scripts use.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy named "NAME(Clone)" at the position; it stays in the scene until the next load.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			if (copy is GameObject clone)
			{
				clone.transform = new Transform { position = position };
			}
			Engine.Objects.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public Transform transform { get; internal set; } = new Transform();
	}

	public class Component : Object
	{
		Transform own;

		public Transform transform => own ??= this as Transform ?? new Transform();

		/// <summary>No GUITexture is attached to a script here.</summary>
		public GUITexture guiTexture => null;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 forward { get; set; } = new Vector3(0, 0, 1);
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Engine.Log(message?.ToString() ?? "Null");
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}

	public class GUIElement : Behaviour
	{
		/// <summary>The stand-in lays out no GUI elements on screen, so no point hits one.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return false;
		}
	}

	public class GUITexture : GUIElement
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();

		/// <summary>The stand-in has no camera projection: the point comes back unchanged.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
