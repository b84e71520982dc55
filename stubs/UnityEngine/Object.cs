// Plain stand-in for the Unity engine's Object and GameObject: only the members that src/ and the
// host call. The objects live in the loaded scene that Engine keeps.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		internal Object Clone () { return (Object)MemberwiseClone(); }

		public static void Destroy (Object obj, float t = 0) { Engine.DestroyLater(obj, t); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be the original here; Unity also accepts a component and
			// returns the copy's matching component.
			GameObject copy = Engine.Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.name = original.name + "(Clone)";
			Engine.Awake(copy);
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			GameObject found = Engine.Objects.Find(go => go.activeInHierarchy && go.GetComponent<T>() != null);
			return found == null ? null : found.GetComponent<T>();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.Objects.Add(this);
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// This only sets the flag; no OnEnable or OnDisable runs, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T> () where T : Component { return components.OfType<T>().ToArray(); }

		public T GetComponentInChildren<T> () where T : Component
		{
			// Inactive objects are searched too, unlike Unity's default, which skips them.
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			Attach(c);
			Engine.Made(c);
			return c;
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public static GameObject Find (string name)
		{
			// An exact name only; Unity also takes a slash-separated path.
			return Engine.Objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public void SendMessage (string methodName, object value = null)
		{
			if (!Engine.Call(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
