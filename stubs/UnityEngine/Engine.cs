// Plain stand-in for the Unity engine's runtime: scenes by build index (Awake, then Start, at load),
// the frame (Start, Update, coroutines, LateUpdate, delayed Destroy, a pending LoadLevel), messages
// found by name, Time and Application. The host registers the scene builders and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator it; public double at; public long frame; }

		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		static List<Component> made;
		static double time;
		static long frame;
		static int pendingLevel = -1;

		/// <summary>The objects of the loaded scene, in the order they were made.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();

		public static void Register (int index, Action builder) { scenes[index] = builder; }

		public static void Load (int index)
		{
			// Old objects are only flagged as destroyed here; no OnDisable or OnDestroy runs,
			// unlike Unity.
			foreach (GameObject go in Objects) MarkDestroyed(go);
			Objects.Clear();
			routines.Clear();
			destroys.Clear();
			pendingLevel = -1;
			Application.loadedLevel = index;
			made = new List<Component>();
			scenes[index]();
			List<Component> built = made;
			made = null;
			// Awake reaches the components of inactive objects too, unlike Unity, which waits
			// until an object is first active.
			foreach (Component c in built) Message(c, "Awake");
			StartNew();
		}

		/// <summary>One frame of the given length in seconds, scaled by Time.timeScale.</summary>
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			StartNew();
			foreach (MonoBehaviour b in Behaviours())
				if (Live(b) && b.started) Message(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame <= frame && Due(r.at) && !Step(r)) routines.Remove(r);
			}
			foreach (MonoBehaviour b in Behaviours())
				if (Live(b) && b.started) Message(b, "LateUpdate");
			foreach (var d in destroys.ToArray())
				if (Due(d.at)) { destroys.Remove(d); DestroyNow(d.obj); }
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		/// <summary>Calls the named method, of any visibility, on each MonoBehaviour of the object;
		/// false when none has it.</summary>
		public static bool Call (GameObject go, string method, object arg)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
				received |= Message(c, method, arg);
			return received;
		}

		internal static void LoadLevel (int index)
		{
			if (scenes.ContainsKey(index)) pendingLevel = index;
			else Debug.LogError("Scene " + index + " couldn't be loaded: it is not in the build settings");
		}

		internal static void Made (Component c)
		{
			if (made != null) made.Add(c);
			else Message(c, "Awake");
		}

		internal static void Awake (GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Message(c, "Awake");
			for (int i = 0; i < go.transform.childCount; i++) Awake(go.transform.GetChild(i).gameObject);
		}

		internal static GameObject Copy (GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				// This is a shallow member copy, so fields keep pointing at the original's objects
				// and lists, unlike Unity's Instantiate, which remaps references inside the copied
				// hierarchy to the copy.
				var clone = (Component)c.Clone();
				if (clone is MonoBehaviour b) b.started = false;
				copy.Attach(clone);
			}
			for (int i = 0; i < original.transform.childCount; i++) Copy(original.transform.GetChild(i).gameObject, copy.transform);
			return copy;
		}

		internal static void DestroyLater (Object obj, float t) { destroys.Add((obj, time + t)); }

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator it)
		{
			var r = new Routine { owner = owner, it = it };
			if (Step(r)) routines.Add(r);
		}

		static bool Step (Routine r)
		{
			try
			{
				if (!r.it.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Debug.LogError(e.Message);
				return false;
			}
			r.frame = frame + 1;
			// Only WaitForSeconds delays. Any other yielded value, including a nested iterator,
			// resumes on the next frame, unlike Unity, which runs a yielded nested iterator to its
			// end first.
			r.at = time + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		static void DestroyNow (Object obj)
		{
			if (obj is GameObject go)
			{
				for (int i = go.transform.childCount - 1; i >= 0; i--) DestroyNow(go.transform.GetChild(i).gameObject);
				go.transform.parent = null;
				Objects.Remove(go);
				MarkDestroyed(go);
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		static void MarkDestroyed (GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}

		/// <summary>Start on each live behaviour not yet started.</summary>
		static void StartNew ()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (Live(b) && !b.started) { b.started = true; Message(b, "Start"); }
		}

		static List<MonoBehaviour> Behaviours ()
		{
			var all = new List<MonoBehaviour>();
			foreach (GameObject go in Objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour b) all.Add(b);
			return all;
		}

		/// <summary>Scaled time has reached the moment, allowing for the frames' rounding.</summary>
		static bool Due (double at) { return at <= time + 1e-6; }

		static bool Live (MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static bool Message (Component c, string name, object arg = null)
		{
			if (!(c is MonoBehaviour) || c.destroyed) return false;
			MethodInfo m = Find(c.GetType(), name);
			if (m == null) return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		static MethodInfo Find (Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(flags))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return methods[(type, name)] = found;
		}
	}

	public static class Time
	{
		/// <summary>The frame's time multiplied by timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect after the current frame.</summary>
		public static void LoadLevel (int index) { Engine.LoadLevel(index); }

		/// <summary>No browser or store here: the address is printed.</summary>
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}
}
