// A plain stand-in for the game engine, not the engine: only the types and members that the scripts
// in src/ call, plus the few that the host (example/) needs to play the engine's part. It runs
// nothing by itself. What the engine would show or play is written as one line on the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal static readonly List<GameObject> live = new List<GameObject> ();

		/// <summary>The first component of the type on a live, active object.</summary>
		public static Object FindObjectOfType (Type type)
		{
			foreach (var go in live)
				if (go.activeSelf)
					foreach (var c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		/// <summary>
		/// Only a GameObject is taken off the live list, and at once; a component passed in stays.
		/// Unity destroys either kind, after the current frame's updates.
		/// </summary>
		public static void Destroy (Object obj)
		{
			live.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			live.Add (this);
		}

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.name = name;
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>Calls the parameterless method of that name on each component that has one.</summary>
		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (var c in components.ToArray ()) {
				var method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (c, null);
					received = true;
				}
			}
			if (!received)
				Console.WriteLine ("Error: SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		float level = 1f;

		public float volume {
			get { return level; }
			set { level = Math.Clamp (value, 0f, 1f); }
		}

		public void Play ()
		{
			Console.WriteLine ("Play " + (clip == null ? "no clip" : clip.name) + " at volume " + Text.Number (volume));
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion ();
	}

	/// <summary>Keeps translation and scale only: the scripts never rotate.</summary>
	public struct Matrix4x4
	{
		Vector3 translation, scale;
		public static readonly Matrix4x4 identity = TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { translation = pos, scale = s };
		}

		internal Rect Apply (Rect r)
		{
			return new Rect (r.x * scale.x + translation.x, r.y * scale.y + translation.y, r.width * scale.x, r.height * scale.y);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return "(" + Text.Number (x) + "," + Text.Number (y) + "," + Text.Number (width) + "," + Text.Number (height) + ")";
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public class GUIStyle
	{
		public int fontSize;
		public static readonly GUIStyle none = new GUIStyle ();

		/// <summary>
		/// Any style name gives a new default style here; Unity looks the name up in the current
		/// skin.
		/// </summary>
		public static implicit operator GUIStyle (string styleName)
		{
			return new GUIStyle ();
		}
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle button = new GUIStyle ();
	}

	/// <summary>
	/// Each control writes one line: kind, rect in screen pixels through matrix, text or texture.
	/// The host's click for the frame goes to the first clickable control whose rect holds it.
	/// </summary>
	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin current;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>The host's click for this frame, in screen pixels; null once a control took it.</summary>
		public static Vector3? click;

		public static GUISkin skin {
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		static Rect Draw (string kind, Rect position, string content)
		{
			var screen = matrix.Apply (position);
			Console.WriteLine (kind + " " + screen + " " + content);
			return screen;
		}

		static bool Clicked (string kind, Rect position, string content, out Rect screen)
		{
			screen = Draw (kind, position, content);
			if (click == null || !screen.Contains (click.Value))
				return false;
			click = null;
			Console.WriteLine ("  clicked");
			return true;
		}

		static string Name (Texture image)
		{
			return image == null ? "no texture" : image.name;
		}

		public static void Box (Rect position, string text)
		{
			Draw ("Box", position, text);
		}

		public static void Box (Rect position, Texture image)
		{
			Draw ("Box", position, Name (image));
		}

		public static void Box (Rect position, Texture image, GUIStyle style)
		{
			Draw ("Box", position, Name (image));
		}

		public static void Label (Rect position, string text)
		{
			Draw ("Label", position, text);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Draw ("DrawTexture", position, Name (image));
		}

		public static bool Button (Rect position, string text)
		{
			return Clicked ("Button", position, text, out _);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			return Clicked ("Button", position, Name (image), out _);
		}

		/// <summary>
		/// This is true only in the frame of a click here; Unity's RepeatButton stays true in each
		/// frame that the button is held.
		/// </summary>
		public static bool RepeatButton (Rect position, string text)
		{
			return Clicked ("RepeatButton", position, text, out _);
		}

		public static bool RepeatButton (Rect position, Texture image)
		{
			return Clicked ("RepeatButton", position, Name (image), out _);
		}

		public static bool Toggle (Rect position, bool value, string text)
		{
			return Clicked ("Toggle", position, text + (value ? " on" : " off"), out _) ? !value : value;
		}

		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue)
		{
			var point = click.GetValueOrDefault ();
			if (Clicked ("HorizontalSlider", position, Text.Number (value), out var screen))
				value = leftValue + (point.x - screen.x) / screen.width * (rightValue - leftValue);
			return value;
		}
	}

	public static class Application
	{
		/// <summary>The build settings' levels, in order, as the host sets them.</summary>
		public static string[] levels = new string[0];
		/// <summary>The level that a script asked for, which the host loads after the frame.</summary>
		public static string levelAsked;

		public static void LoadLevel (string name)
		{
			levelAsked = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (levels [index]);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Keys live only in memory for the process, unlike Unity, which saves them between runs.
		/// </summary>
		static readonly Dictionary<string, object> keys = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return keys.TryGetValue (key, out var value) && value is int i ? i : 0;
		}

		public static float GetFloat (string key)
		{
			return keys.TryGetValue (key, out var value) && value is float f ? f : 0f;
		}

		public static void SetInt (string key, int value)
		{
			keys [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			keys [key] = value;
		}

		public static bool HasKey (string key)
		{
			return keys.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			keys.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Small
	}

	public static class Handheld
	{
		/// <summary>
		/// The style is dropped here; Unity applies it to the indicator that StartActivityIndicator
		/// shows.
		/// </summary>
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator ()
		{
			Console.WriteLine ("Activity indicator started");
		}

		public static void StopActivityIndicator ()
		{
			Console.WriteLine ("Activity indicator stopped");
		}
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored and nothing waits here, while Unity pauses a coroutine that
		/// yields this object for that long.
		/// </summary>
		public WaitForSeconds (float seconds)
		{
		}
	}

	static class Text
	{
		public static string Number (float value)
		{
			return value.ToString ("0.###", CultureInfo.InvariantCulture);
		}
	}
}
