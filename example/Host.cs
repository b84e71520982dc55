using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using RAIN.Core;

/// <summary>
/// Plays the engine's part: loads scene 0, then reads commands from standard input, a line each,
/// until the input ends. Each command stands for a tap, a touch, the AI or the passing of time.
/// </summary>
public static class Host {

	public const float FrameTime = 1 / 30f;

	static void Main () {
		// Invariant culture makes float.Parse read 0.5 with a point, and makes printed numbers use
		// a point, on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		// Register must come first: Load looks the builder up in the scene table and throws for an
		// index that has none.
		Engine.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>Runs one command; a blank line or one starting with # is skipped.</summary>
	public static void Run (string line) {
		// Runs of spaces count as one, so "move  Lion 1 2 3" still gives five words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		// Each command's exception is logged and swallowed, so a failing line does not stop the
		// read loop.
		try {
			Do(words);
		}
		catch (Exception e) {
			Debug.LogError(e.Message);
		}
	}

	static void Do (string[] words) {
		switch (words[0]) {
		case "send":
			Need(words, 3);
			// Runs the named method with no argument on every MonoBehaviour of the object; when
			// none has it, SendMessage logs an error rather than throwing.
			Find(words[1]).SendMessage(words[2]);
			break;
		case "touch":
		case "part":
			Need(words, 3);
			// Both sides get the message with the other's collider, as a two-way contact would.
			// Both colliders are looked up first, so a missing one throws before either side is
			// told.
			string message = words[0] == "touch" ? "OnTriggerEnter" : "OnTriggerExit";
			GameObject a = Find(words[1]), b = Find(words[2]);
			Collider ca = ColliderOf(a), cb = ColliderOf(b);
			Engine.Call(a, message, cb);
			Engine.Call(b, message, ca);
			break;
		case "pick":
			Need(words, 3);
			UIPopupList list = Find(words[1]).GetComponent<UIPopupList>();
			// The words from the third on are joined back with single spaces, so "pick
			// LanguagePopup Brazilian Portuguese" picks the item "Brazilian Portuguese".
			string value = string.Join(" ", words.Skip(2));
			if (list == null || !list.items.Contains(value))
				throw new ArgumentException(words[1] + " has no item " + value);
			// Setting value runs the list's onChange callbacks only when it differs from the
			// current value.
			list.value = value;
			break;
		case "move":
			Need(words, 5);
			// This sets the world position only and nothing reacts to the move, so a contact has
			// to be announced with touch.
			Find(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
			break;
		case "memory":
			Need(words, 4);
			AIRig rig = Find(words[1]).GetComponentInChildren<AIRig>();
			if (rig == null)
				throw new ArgumentException(words[1] + " has no AI rig");
			// Only bool items can be set: "memory Target3 run true" sets run on the first AIRig
			// found on Target3 or below it.
			rig.AI.WorkingMemory.SetItem<bool>(words[2], bool.Parse(words[3]));
			break;
		case "wait":
			Need(words, 2);
			// Seconds become whole frames of 1/30 s, rounded: wait 1 gives 30 frames, wait 0.1
			// gives 3, and wait 0.01 or a negative time gives none. Engine scales each frame by
			// Time.timeScale, so with timeScale 0 no game time passes.
			for (int i = (int)Math.Round(float.Parse(words[1]) / FrameTime); i > 0; i--)
				Engine.Frame(FrameTime);
			break;
		case "show":
			Show();
			break;
		default:
			throw new ArgumentException("unknown command " + words[0]);
		}
	}

	/// <summary>
	/// count includes the command word itself, so Need(words, 3) asks for two arguments.
	/// </summary>
	static void Need (string[] words, int count) {
		if (words.Length < count)
			throw new ArgumentException(words[0] + " needs " + (count - 1) + " arguments");
	}

	/// <summary>Any object of the loaded scene, active or not, by name.</summary>
	static GameObject Find (string name) {
		// Engine.Objects holds inactive objects too, unlike GameObject.Find. When names repeat,
		// the object made first wins.
		GameObject found = Engine.Objects.Find(go => go.name == name);
		if (found == null)
			throw new ArgumentException("no object " + name);
		return found;
	}

	static Collider ColliderOf (GameObject go) {
		Collider found = go.GetComponent<Collider>();
		if (found == null)
			throw new ArgumentException(go.name + " has no Collider");
		return found;
	}

	static void Show () {
		// Application.loadedLevel is the index that Engine.Load last got.
		Console.WriteLine("level " + Application.loadedLevel + " timeScale " + Time.timeScale + " language " + Localization.language);
		foreach (Material material in Scenes.materials)
			Console.WriteLine("material " + material.name + ": " + (material.mainTexture ? material.mainTexture.name : "none"));
		foreach (GameObject go in Engine.Objects) {
			// Inactive means inactive in the hierarchy, so a child of an inactive parent is marked
			// as well.
			string line = go.name + " [" + go.tag + "] " + go.transform.position + (go.activeInHierarchy ? "" : " inactive");
			foreach (Component c in go.GetComponents<Component>())
				if (!(c is Transform))
					line += " | " + Describe(c);
			Console.WriteLine(line);
		}
	}

	static string Describe (Component c) {
		// Only a Behaviour can show "disabled". The cases below are tried in order, so a type that
		// matches two of them shows the first one's fields.
		string text = c.GetType().Name + (c is Behaviour b && !b.enabled ? " disabled" : "");
		switch (c) {
		case UIPanel panel:
			return text + " alpha " + panel.alpha;
		case UILabel label:
			return text + " \"" + label.text + "\"";
		case UISprite sprite:
			// Up to three decimals with trailing zeros dropped: 0.5 prints as 0.5, 1 as 1, and 1/3
			// as 0.333.
			return text + " fill " + sprite.fillAmount.ToString("0.###");
		case TweenPosition tween:
			return text + (tween.forward ? " forward" : " reverse");
		case Animation animation:
			return text + " clip " + animation.playing;
		case AudioSource source:
			return text + " mute " + source.mute;
		case Animator animator:
			return text + " controller " + (animator.runtimeAnimatorController ? animator.runtimeAnimatorController.name : "none");
		case ETCJoystick joystick:
			return text + " axisX " + joystick.axisX.enable + " " + joystick.axisX.speed + " axisY " + joystick.axisY.enable + " " + joystick.axisY.speed;
		case UIPopupList list:
			return text + " items " + string.Join(",", list.items) + " value " + list.value;
		case RandomTargetSelection human:
			return text + " DontRunChildTrigger " + human.DontRunChildTrigger;
		case RandomTargetSelectionAnimal animal:
			return text + " DontRunChildTrigger " + animal.DontRunChildTrigger;
		case AIRig rig:
			// GetItem gives null for a TargetRun that was never set and false for run, so a fresh
			// rig shows "TargetRun none run False".
			GameObject target = rig.AI.WorkingMemory.GetItem<GameObject>("TargetRun");
			return text + " TargetRun " + (target ? target.name : "none") + " run " + rig.AI.WorkingMemory.GetItem<bool>("run");
		default:
			return text;
		}
	}
}
