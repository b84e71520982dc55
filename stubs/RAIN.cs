// Small working replacement of the RAIN AI rig: its working memory only. The AI's behaviour tree
// and motor are scene data, not code; the host's memory and move commands play them.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI();
	}

	public class AI
	{
		public Memory WorkingMemory = new Memory();
	}

	public class Memory
	{
		readonly Dictionary<string, object> items = new Dictionary<string, object>();

		/// <summary>The type's default when the item was never set.</summary>
		public T GetItem<T> (string name) { return items.TryGetValue(name, out object item) ? (T)item : default(T); }

		public void SetItem<T> (string name, T value) { items[name] = value; }
	}
}
