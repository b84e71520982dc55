/*
 * Drives level scenes 1 to 12 through the host's text commands (touch, send, wait, move, memory,
 * part) and checks what the game does in response: target counts and hints, health drain and
 * feeding, catches and ragdolls, the lion's clips and joystick, the win, loss and pause screens,
 * saved progress and the targets' AI waypoints. LoadLevel sets the chosen character before
 * Engine.Load, because the loaded scene picks its model and skin from it. Many tests split a wait
 * around a timer's end, such as 0.4 then 0.2 seconds, to show the state just before and just after
 * it changes.
 */
using RAIN.Core;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	/// <summary>
	/// Target count per level, indexed by level minus one: level 5 reads index 4, so 4 targets.
	/// </summary>
	static readonly int[] TargetCounts = { 1, 2, 3, 4, 4, 5, 5, 5, 6, 7, 8, 10 };

	static GamePlay Game { get { return Get<GamePlay>("NGUICamera"); } }
	static ETCJoystick JoyStick { get { return Get<ETCJoystick>("JoyStick"); } }
	static string Clip { get { return Get<Animation>("Lion").playing; } }
	static float Fill { get { return Get<UISprite>("BloodBar").fillAmount; } }

	static void LoadLevel (int level, int character = 0) {
		MainMenu.selectLiontexture = character;
		Engine.Load(level);
	}

	/// <summary>
	/// Catches Target1 to TargetN for the level now loaded; it reads Application.loadedLevel, so it
	/// must run after a level load, and on the menu (level 0) the index would be -1 and throw.
	/// </summary>
	static void CatchAll () {
		for (int k = TargetCounts[Application.loadedLevel - 1]; k >= 1; k--)
			Run("touch Lion Target" + k);
	}

	/// <summary>The ending view that a win and a loss share.</summary>
	static void AssertEndingView () {
		Assert.True(Get<CAMRotateArroundLion>("LionMainCamera").enabled);
		Assert.False(Get<CamFollowLion>("LionMainCamera").enabled);
		Assert.False(Obj("JoyStick").activeSelf);
		Assert.False(JoyStick.axisX.enable || JoyStick.axisY.enable);
		Assert.Equal("die", Clip);
	}

	/// <summary>The frozen game under a result or pause screen.</summary>
	static void AssertFrozen (string panel) {
		AssertOnlyPanel(panel, LevelPanels);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Get<AudioSource>("NGUICamera").mute);
		Assert.False(Obj("MiniMap").activeSelf);
	}

	[Fact]
	public void LevelStartSetsUpTheHunt () {
		LoadLevel(5);
		Assert.Equal("4", Get<UILabel>("EnemiesLabel").text);
		Assert.Contains("4 Humans", Get<UILabel>("HintLabel").text);
		Assert.Equal(10, GamePlay.palyerhealth);
		AssertOnlyPanel("GamePlayPanel", LevelPanels);
		Assert.Contains("Chartboost cacheInterstitial Default", Output);
		Assert.Contains("Chartboost cacheRewardedVideo Default", Output);
		// The cloud hint stays fully shown at 1 second and has faded to 0 by 4.1 seconds.
		Run("wait 1");
		Assert.Equal(1, Get<UIPanel>("CloudeHintPanel").alpha);
		Run("wait 3.1");
		Assert.Equal(0, Get<UIPanel>("CloudeHintPanel").alpha);
	}

	[Fact]
	public void EachLevelHasItsTargetCountAndHint () {
		for (int level = 1; level <= 12; level++) {
			LoadLevel(level);
			string count = TargetCounts[level - 1].ToString();
			Assert.Equal(count, Get<UILabel>("EnemiesLabel").text);
			Assert.Contains("Caught " + count + " ", Get<UILabel>("HintLabel").text);
		}
	}

	[Theory]
	[InlineData(0, "ChildLion", "Skin1")]
	[InlineData(1, "ChildLioness", "Skin2")]
	[InlineData(2, "ChildLioness", "Skin3")]
	[InlineData(3, "ChildLioness", "Skin4")]
	public void ChosenCharacterGetsItsModelAndTexture (int character, string model, string skin) {
		LoadLevel(1, character);
		Assert.True(Obj(model).activeSelf);
		Assert.False(Obj(model == "ChildLion" ? "ChildLioness" : "ChildLion").activeSelf);
		Assert.Equal(skin, Scenes.materials[0].mainTexture.name);
	}

	[Fact]
	public void HealthDrainsAndFeedingRefillsTheBar () {
		LoadLevel(12);
		Run("wait 2");
		// After 2 seconds the expected loss is 0.05 * 60 / 30 = 0.1, so health is 9.9 and the bar,
		// health over 10, is 0.99.
		Assert.Equal((10 - 0.05 * 60 / 30) / 10, Fill, tolerance: 0.0001);
		GamePlay.palyerhealth = 7;
		Run("touch Lion Target1", "wait 0.5");
		// Feeding from 7: 0.1 - 0.55 / 30 ≈ 0.0817, times 15 ≈ 1.225, so health is about 8.225 and
		// the fill about 0.8225.
		Assert.Equal((7 + 15 * (0.1 - 0.55 / 30)) / 10, Fill, tolerance: 0.001);
		Run("wait 1");
		// By now feeding has topped health out, and it stays within 0.1 above the maximum of 10.
		Assert.Equal(1, Fill);
		Assert.InRange(GamePlay.palyerhealth, 10, 10.1f);
	}

	[Fact]
	public void CaughtTargetTurnsIntoARagdoll () {
		LoadLevel(12);
		// A second touch on the same target does not count twice; the counter drops from 10 to 9
		// only once.
		Run("touch Lion Target3", "touch Lion Target3");
		Assert.False(Obj("Target3").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("9", Get<UILabel>("EnemiesLabel").text);
		// The ragdoll appears between 0.4 and 0.6 seconds after the catch, the target is gone by
		// 1.1 seconds, and the ragdoll itself lasts until between 5.4 and 5.6 seconds.
		Run("wait 0.4");
		Assert.Null(Obj("Ragdoll(Clone)"));
		Run("wait 0.2");
		Assert.Single(Engine.Objects, go => go.name == "Ragdoll(Clone)");
		Assert.NotNull(Obj("Target3"));
		Run("wait 0.5");
		Assert.Null(Obj("Target3"));
		Run("wait 4.3");
		Assert.NotNull(Obj("Ragdoll(Clone)"));
		Run("wait 0.2");
		Assert.Null(Obj("Ragdoll(Clone)"));
	}

	[Fact]
	public void CatchNeedsAnEnemyTargetAndThePlayer () {
		LoadLevel(12);
		// Three cases that must not catch: two targets touching each other, and the lion touching
		// a target whose tag was cleared; none may lower the counter, set CaughtEnemy, or hide
		// Target4's child.
		Run("touch Target1 Target2");
		Obj("Target4").tag = "Untagged";
		Run("touch Lion Target4");
		Assert.Equal("10", Get<UILabel>("EnemiesLabel").text);
		Assert.False(TargetScript.CaughtEnemy);
		Assert.False(Get<RandomTargetSelection>("Target1").DontRunChildTrigger);
		Assert.True(Obj("Target4").transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void AfterACatchTheLionBitesThenIdlesThenSteers () {
		LoadLevel(12);
		// The lion is running when the catch happens, so the later zero speed shows the catch
		// stopped it; one frame is enough for the bite to start.
		Run("send Lion JoyStickMoveUP", "touch Lion Target1", "wait " + Host.FrameTime);
		Assert.False(JoyStick.axisX.enable || JoyStick.axisY.enable);
		Assert.Equal("bite", Clip);
		// By 2.1 seconds the bite has ended in idle and CaughtEnemy is reset, but the joystick
		// stays off until between 3.4 and 3.7 seconds after the catch.
		Run("wait 2.1");
		Assert.Equal(0, JoyStick.axisY.speed);
		Assert.Equal("idle", Clip);
		Assert.False(TargetScript.CaughtEnemy);
		Run("wait 1.3");
		Assert.False(JoyStick.axisX.enable || JoyStick.axisY.enable);
		Run("wait 0.3");
		Assert.True(JoyStick.axisX.enable && JoyStick.axisY.enable);
		// Once steering is back, a second catch behaves like the first.
		Run("touch Lion Target2", "wait 0.3");
		Assert.True(TargetScript.CaughtEnemy);
		Assert.Equal("bite", Clip);
		Assert.False(JoyStick.axisX.enable || JoyStick.axisY.enable);
	}

	[Fact]
	public void JoystickEventsSetSpeedAndClip () {
		LoadLevel(1);
		foreach (var (message, speed, clip) in new[] { ("JoyStickMoveUP", 10f, "run"), ("JoyStickMoveDown", 5f, "walk"),
			("JoyStickPressedEnd", 0f, "idle"), ("JoyStickMoveLeft", 5f, "walk"), ("JoyStickMoveRight", 4f, "walk") }) {
			Run("send Lion " + message);
			Assert.Equal(speed, JoyStick.axisY.speed);
			Assert.Equal(clip, Clip);
		}
	}

	[Fact]
	public void JumpAttacksThenIdles () {
		LoadLevel(1);
		// The jump clip plays for between 0.9 and 1.1 seconds before falling back to idle.
		Run("send Lion LionJumpButton");
		Assert.Equal("JumpAttack", Clip);
		Run("wait 0.9");
		Assert.Equal("JumpAttack", Clip);
		Run("wait 0.2");
		Assert.Equal("idle", Clip);
	}

	[Fact]
	public void WinSavesTheLevelAndShowsSuccess () {
		// Character 2 on level 3 saves 12 * 2 + 3 = 27 under its key and hides marker 27 in the
		// menu.
		LoadLevel(3, 2);
		CatchAll();
		// Two frames cover the catch and the switch to the ending view; the result panel follows
		// about 3 seconds later.
		Run("wait " + 2 * Host.FrameTime);
		AssertEndingView();
		Assert.Equal(27, PlayerPrefs.GetInt("PPTwentySeven"));
		Run("wait 3");
		AssertFrozen("LaveledSuccess");
		Assert.Contains("admob showinerstial", Output);
		// With the game frozen at time scale 0, the count of held coroutines must not change over
		// a further second.
		int pending = Coroutines;
		Run("wait 1");
		Assert.Equal(pending, Coroutines);
		Run("send NGUICamera MainmenuButton", "wait 0.1");
		Assert.False(Obj("LevelMarker27").activeSelf);
	}

	[Fact]
	public void WinOfLevel12ShowsComingSoonWithoutAnInterstitial () {
		LoadLevel(12);
		CatchAll();
		Run("wait 3.1");
		AssertFrozen("CommingSoonPanel");
		Assert.Equal(0, Get<UIPanel>("LaveledSuccess").alpha);
		Assert.DoesNotContain("admob", Output);
	}

	[Fact]
	public void EveryWinHidesItsOwnMarkerInTheMenu () {
		// Each pass resets the prefs and CaughtEnemy itself, since the constructor runs only once
		// for the whole loop.
		for (int character = 0; character < 4; character++) {
			for (int level = 1; level <= 12; level++) {
				PlayerPrefs.DeleteAll();
				TargetScript.CaughtEnemy = false;
				LoadLevel(level, character);
				CatchAll();
				Run("wait " + Host.FrameTime);
				Engine.Load(0);
				for (int marker = 1; marker <= 48; marker++)
					Assert.True(Obj("LevelMarker" + marker).activeSelf == (marker != 12 * character + level), "marker " + marker);
				for (int k = 1; k <= 4; k++)
					Assert.True(Obj("Level13Marker" + k).activeSelf == (k != character + 1 || level != 12));
			}
		}
	}

	[Fact]
	public void WinNeedsEveryTargetCaughtAndHealthLeft () {
		// Level 2 has two targets, so a single catch shows no success panel even after 3.5
		// seconds.
		LoadLevel(2);
		Run("touch Lion Target1", "wait 3.5");
		Assert.Equal(0, Get<UIPanel>("LaveledSuccess").alpha);
		// With health below zero the second catch ends in failure, and no progress is saved;
		// GetInt gives 0 for a key never set.
		GamePlay.palyerhealth = -50;
		Run("touch Lion Target2", "wait 3.5");
		Assert.Equal(0, Get<UIPanel>("LaveledSuccess").alpha);
		Assert.Equal(1, Get<UIPanel>("LaveledFailed").alpha);
		Assert.Equal(0, PlayerPrefs.GetInt("PPTwo"));
	}

	[Fact]
	public void ProgressKeyIsWrittenOnlyWhenItsValueIsLower () {
		// A stored 5 is above level 1's value of 1, so the win leaves it as it is.
		PlayerPrefs.SetInt("PPOne", 5);
		LoadLevel(1);
		Run("touch Lion Target1", "wait " + Host.FrameTime);
		Assert.True(Game.LevelComplete);
		Assert.Equal(5, PlayerPrefs.GetInt("PPOne"));
	}

	[Fact]
	public void LoseShowsFailureWhenHealthRunsOut () {
		LoadLevel(4);
		// 0.01 health drains away within 0.5 seconds, which starts the same ending view a win
		// uses.
		GamePlay.palyerhealth = 0.01f;
		Run("wait 0.5");
		AssertEndingView();
		Run("wait 3");
		AssertFrozen("LaveledFailed");
		Assert.Contains("admob showinerstial", Output);
		int pending = Coroutines;
		Run("wait 1");
		// A second after the failure panel shows, the orbiting camera has stopped.
		Assert.False(Get<CAMRotateArroundLion>("LionMainCamera").enabled);
		Assert.Equal(pending, Coroutines);
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeBringsItBack () {
		LoadLevel(6);
		Run("send NGUICamera PauseButton");
		AssertFrozen("PausedPanel");
		Assert.False(Obj("JoyStick").activeSelf);
		Assert.Contains("admob showinerstial", Output);
		// Health does not drain while paused, so the bar stays where it was.
		float fill = Fill;
		Run("wait 1");
		Assert.Equal(fill, Fill);
		Run("send NGUICamera ResumeButton");
		Assert.Contains("AdController initAdWithSectionId", Output);
		Assert.Contains("AdController loadAd", Output);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<AudioSource>("NGUICamera").mute);
		Assert.True(Obj("JoyStick").activeSelf);
		AssertOnlyPanel("GamePlayPanel", LevelPanels);
		Assert.True(Obj("MiniMap").activeSelf);
	}

	[Fact]
	public void ResultButtonsLoadTheirScenes () {
		LoadLevel(4);
		GamePlay before = Game;
		// Time scale is set to 0 first, so reading 1 afterwards shows the restart button restores
		// it; the new scene loads one frame later.
		Time.timeScale = 0;
		Run("send NGUICamera RestartButton");
		Assert.Equal(1, Time.timeScale);
		Run("wait " + Host.FrameTime);
		Assert.Equal(4, Application.loadedLevel);
		Assert.NotSame(before, Game);
		Run("send NGUICamera NextButton", "wait " + Host.FrameTime);
		Assert.Equal(5, Application.loadedLevel);
		Run("send NGUICamera MainmenuButton", "wait " + Host.FrameTime);
		Assert.Equal(0, Application.loadedLevel);
		// One ad call for each of the three result buttons; splitting on the text gives one more
		// piece than it occurs.
		Assert.Equal(3, Output.Split("admob showinerstial").Length - 1);
	}

	[Fact]
	public void NextFromLevel12LoadsNothing () {
		LoadLevel(12);
		GamePlay before = Game;
		// Level 13 does not exist, so the next button logs an error and the level's GamePlay stays
		// the same instance.
		Run("send NGUICamera NextButton", "wait " + Host.FrameTime);
		Assert.Contains("error:", Output);
		Assert.Equal(12, Application.loadedLevel);
		Assert.Same(before, Game);
	}

	[Fact]
	public void LevelLinksOpenTheirAddresses () {
		LoadLevel(1);
		AssertOpensAddresses("NGUICamera", "RateButton", "Icon1", "Icon2", "Icon3", "Icon4", "Icon5", "Icon6");
	}

	[Fact]
	public void ReferencesHoldTheDetachedWaypointsAndThePlayer () {
		LoadLevel(1);
		Refrences data = Get<Refrences>("Refrences");
		Assert.Same(Obj("Lion"), data.Player);
		foreach (var (points, prefix) in new[] { (data.RunningPoints, "RunPoint"), (data.AnimalRunningPoints, "AnimalPoint"), (data.JetSkiMovePoints, "JetSkiPoint") }) {
			for (int i = 0; i < points.Length; i++) {
				Assert.Same(Obj(prefix + (i + 1)), points[i]);
				Assert.Null(points[i].transform.parent);
			}
		}
		// Level 1 has 4 run points, 4 animal points and 2 jet ski points, all taken out of their
		// parents.
		Assert.Equal(new[] { 4, 4, 2 }, new[] { data.RunningPoints.Length, data.AnimalRunningPoints.Length, data.JetSkiMovePoints.Length });
	}

	/// <summary>The target runs to one of the points, and picks again once within 5 units of it.</summary>
	static void AssertWalksPoints (string target, string prefix) {
		// Reads the target the AI has chosen from its working memory, moves the target onto that
		// point and checks that within a second it has picked a different point with the same
		// prefix.
		Memory memory = Obj(target).GetComponentInChildren<AIRig>().AI.WorkingMemory;
		GameObject first = memory.GetItem<GameObject>("TargetRun");
		Assert.StartsWith(prefix, first.name);
		Vector3 p = first.transform.position;
		Run("move " + target + " " + p.x + " " + p.y + " " + p.z, "wait 1");
		GameObject next = memory.GetItem<GameObject>("TargetRun");
		Assert.NotSame(first, next);
		Assert.StartsWith(prefix, next.name);
	}

	[Fact]
	public void HumanTargetsWalkTheRunPoints () {
		LoadLevel(12);
		AssertWalksPoints("Target1", "RunPoint");
		// Setting the run flag in the AI's memory swaps the animator controller on the next frame.
		Run("memory Target1 run true", "wait " + Host.FrameTime);
		Assert.Equal("RunController", Get<Animator>("Target1").runtimeAnimatorController.name);
		Run("memory Target1 run false", "wait " + Host.FrameTime);
		Assert.Equal("WalkController", Get<Animator>("Target1").runtimeAnimatorController.name);
		// A touch from the lion sets DontRunChildTrigger, and parting from the lion clears it
		// again.
		Run("touch Lion Target1");
		Assert.True(Get<RandomTargetSelection>("Target1").DontRunChildTrigger);
		Run("part Lion Target1");
		Assert.False(Get<RandomTargetSelection>("Target1").DontRunChildTrigger);
	}

	[Fact]
	public void AnimalTargetsWalkTheAnimalPoints () {
		LoadLevel(12);
		AssertWalksPoints("Target2", "AnimalPoint");
		Run("memory Target2 run true", "wait " + Host.FrameTime);
		// Animal targets switch clips on their Animation instead of swapping an animator
		// controller.
		Assert.Equal("Run", Get<Animation>("Target2").playing);
		Run("memory Target2 run false", "wait " + Host.FrameTime);
		Assert.Equal("walk", Get<Animation>("Target2").playing);
		Run("touch Lion Target2");
		Assert.True(Get<RandomTargetSelectionAnimal>("Target2").DontRunChildTrigger);
		Run("part Lion Target2");
		Assert.False(Get<RandomTargetSelectionAnimal>("Target2").DontRunChildTrigger);
	}
}
