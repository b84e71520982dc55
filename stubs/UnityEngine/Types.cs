// Plain stand-in for the smaller Unity engine types that src/ calls: PlayerPrefs (in memory),
// Debug, Camera, Animation, AudioSource, Material, Animator, WaitForSeconds, the attributes and
// UnityEngine.UI.Text. No rendering, sound or animation happens; each keeps the state it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>0 for a key never set.</summary>
		public static int GetInt (string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class Debug
	{
		static string last;
		static System.IO.TextWriter lastOut;

		/// <summary>Prints the message, but not one that repeats the line printed just before, as a
		/// console that collapses repeats does.</summary>
		public static void Log (object message)
		{
			string line = message + string.Empty;
			if (line == last && Console.Out == lastOut) return;
			Print(line);
		}

		public static void LogError (object message) { Print("error: " + message); }

		static void Print (string line)
		{
			last = line;
			lastOut = Console.Out;
			Console.WriteLine(line);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy && go.CompareTag("MainCamera")) return c;
				}
				return null;
			}
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The name of the clip last played.</summary>
		public string playing { get; private set; }

		public void Play (string animation) { playing = animation; }
	}

	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Collider : Component { }

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { }
}
