// Small working replacement of the NGUI kit's called members: panels, labels, sprites, the
// position tween, the popup list with its change callbacks, and NGUITools.SetActive.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	float mFill = 1;

	/// <summary>Kept within 0..1, as a fill is.</summary>
	public float fillAmount { get { return mFill; } set { mFill = System.Math.Clamp(value, 0f, 1f); } }
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1;
	/// <summary>True after PlayForward, false after PlayReverse.</summary>
	public bool forward;

	public void PlayForward () { forward = true; }
	public void PlayReverse () { forward = false; }

	void Update ()
	{
		float step = Vector3.Distance(from, to) / duration * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, forward ? to : from, step);
	}
}

public class EventDelegate
{
	public delegate void Callback ();

	readonly Callback callback;

	EventDelegate (Callback callback) { this.callback = callback; }

	public static void Add (List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate(callback)); }

	internal static void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public class UIPopupList : MonoBehaviour
{
	/// <summary>The list whose value is changing, while its onChange runs.</summary>
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mValue;

	/// <summary>A new value runs onChange with current set to this list.</summary>
	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			current = this;
			EventDelegate.Execute(onChange);
		}
	}

	public void Clear () { items.Clear(); }
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) { go.SetActive(state); }
}
