using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share the engine's static state (the scene, PlayerPrefs, Time.timeScale,
// MainMenu.selectLiontexture, TargetScript.CaughtEnemy), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from cleared prefs and the example's own scenes, and acts through the
/// host's commands; its first command comes straight after Engine.Load, before any frame, as the
/// host's does.</summary>
public abstract class SceneTest : IDisposable {

	protected static readonly string[] MenuPanels = { "MainMenuPanel", "LineSelectionPanel", "LevelSelectionPanelMOde1", "LevelSelectionPanelMode2",
		"LevelSelectionPanelMOde3", "LevelSelectionPanelMOde4", "LoadingPanel", "CommingSoonPanel" };
	protected static readonly string[] LevelPanels = { "GamePlayPanel", "LaveledFailed", "PausedPanel", "LaveledSuccess", "CommingSoonPanel" };

	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest () {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		MainMenu.selectLiontexture = 0;
		TargetScript.CaughtEnemy = false;
		Scenes.Register();
	}

	public void Dispose () {
		Console.SetOut(console);
	}

	/// <summary>What the scripts and the host printed so far.</summary>
	protected string Output { get { return output.ToString(); } }

	protected static void Run (params string[] lines) {
		foreach (string line in lines)
			Host.Run(line);
	}

	/// <summary>The coroutines that the engine holds; under a frozen screen their number stays put.</summary>
	protected static int Coroutines {
		get { return ((System.Collections.IList)typeof(Engine).GetField("routines", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count; }
	}

	protected static GameObject Obj (string name) {
		return Engine.Objects.Find(go => go.name == name);
	}

	protected static T Get<T> (string name) where T : Component {
		return Obj(name).GetComponent<T>();
	}

	protected static void AssertOnlyPanel (string shown, string[] panels) {
		foreach (string panel in panels)
			Assert.True(Get<UIPanel>(panel).alpha == (panel == shown ? 1 : 0), panel);
	}

	/// <summary>Each handler opens one address, and no two the same.</summary>
	protected void AssertOpensAddresses (string obj, params string[] methods) {
		foreach (string method in methods)
			Run("send " + obj + " " + method);
		string[] opened = Output.Split('\n').Where(line => line.StartsWith("OpenURL ")).ToArray();
		Assert.Equal(methods.Length, opened.Distinct().Count());
		Assert.All(opened, line => Assert.Matches("^OpenURL (market|https)://", line));
	}
}
