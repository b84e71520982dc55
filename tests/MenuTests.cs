/*
 * Loads the menu scene (level 0) and checks its panels, ad and link calls, level markers,
 * character preview, language popup and demo camera by sending messages and waiting through the
 * host. AssertPreview reads the preview's labels, materials and roar sound together, so the arrow
 * tests can check a whole cat with one call. Markers are hidden from values saved in PlayerPrefs
 * before Engine.Load, so those tests write their keys first.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {

	static bool Shown (string name) {
		return Obj(name).activeInHierarchy;
	}

	[Fact]
	public void MenuStartShowsTheMainMenuAndHidesSavedLevels () {
		// Time scale starts at 0, so reading 1 after the load shows that the menu resets it.
		Time.timeScale = 0;
		PlayerPrefs.SetInt("PPOne", 1);
		PlayerPrefs.SetInt("PPTwelve", 12);
		PlayerPrefs.SetInt("PPFortyEight", 48);
		Engine.Load(0);
		AssertOnlyPanel("MainMenuPanel", MenuPanels);
		Assert.True(Get<TweenPosition>("PlayButton").forward);
		Assert.Contains("Chartboost cacheInterstitial Default", Output);
		Assert.Contains("Chartboost showInterstitial Default", Output);
		Assert.Contains("Chartboost cacheMoreApps Default", Output);
		Assert.Equal(1, Time.timeScale);
		// A key hides its marker when it holds the marker's own number: PPOne = 1, PPTwelve = 12
		// and PPFortyEight = 48 hide markers 1, 12 and 48.
		Assert.False(Shown("LevelMarker1") || Shown("LevelMarker12") || Shown("LevelMarker48"));
		Assert.True(Shown("LevelMarker2") && Shown("LevelMarker47"));
		// Marker 12 is level 12 of character 0 and marker 48 is level 12 of character 3, so
		// Level13Marker1 and Level13Marker4 are hidden while 2 and 3 stay shown.
		Assert.False(Shown("Level13Marker1") || Shown("Level13Marker4"));
		Assert.True(Shown("Level13Marker2") && Shown("Level13Marker3"));
	}

	[Fact]
	public void SavedKeyHidesItsMarkerOnlyWhenItHoldsItsOwnLevel () {
		// PPFive holds 4 rather than 5, so marker 5 stays shown.
		PlayerPrefs.SetInt("PPFive", 4);
		PlayerPrefs.SetInt("PPNinteen", 19);
		PlayerPrefs.SetInt("PPThirteen", 13);
		PlayerPrefs.SetInt("PPThirtyFive", 35);
		Engine.Load(0);
		Assert.True(Shown("LevelMarker5"));
		// None of these keys is a level 12 (12, 24, 36 or 48), so all four Level13 markers stay
		// shown.
		Assert.False(Shown("LevelMarker19") || Shown("LevelMarker13") || Shown("LevelMarker35"));
		for (int k = 1; k <= 4; k++)
			Assert.True(Shown("Level13Marker" + k));
	}

	[Fact]
	public void PlayOpensCharacterSelectionAndBackReturns () {
		Engine.Load(0);
		Run("send MainMenu Play");
		AssertOnlyPanel("LineSelectionPanel", MenuPanels);
		Assert.False(Get<TweenPosition>("PlayButton").forward);
		Run("send MainMenu LionSelectionbackbutton");
		AssertOnlyPanel("MainMenuPanel", MenuPanels);
		Assert.True(Get<TweenPosition>("PlayButton").forward);
	}

	[Theory]
	[InlineData("Lion1SelecButton", 0, "LevelSelectionPanelMOde1")]
	[InlineData("Lion2SelectButton", 1, "LevelSelectionPanelMode2")]
	[InlineData("Lion3SelectButton", 2, "LevelSelectionPanelMOde3")]
	[InlineData("Lion4SelectButton", 3, "LevelSelectionPanelMOde4")]
	public void CharacterButtonStoresTheCharacterAndOpensItsMode (string button, int character, string panel) {
		// Starting from -1 makes the character 0 case prove that the button wrote the value.
		MainMenu.selectLiontexture = -1;
		Engine.Load(0);
		Run("send MainMenu Play", "send MainMenu " + button);
		Assert.Equal(character, MainMenu.selectLiontexture);
		AssertOnlyPanel(panel, MenuPanels);
	}

	[Fact]
	public void LevelSelectionBackKeepsThePlayButtonReversed () {
		Engine.Load(0);
		Run("send MainMenu Play", "send MainMenu Lion3SelectButton", "send MainMenu LevelSelectionBackButton", "wait 1");
		AssertOnlyPanel("LineSelectionPanel", MenuPanels);
		Assert.False(Get<TweenPosition>("PlayButton").forward);
		// After a second the reversed play button tween has settled at its start position.
		Assert.Equal(Get<TweenPosition>("PlayButton").from, Obj("PlayButton").transform.position);
	}

	[Fact]
	public void LevelButtonShowsLoadingThenLoadsItsScene () {
		for (int level = 1; level <= 12; level++) {
			Engine.Load(0);
			Run("send MainMenu Level" + level);
			AssertOnlyPanel("LoadingPanel", MenuPanels);
			// The loading panel shows at once, but the level loads only after one more frame.
			Assert.Equal(0, Application.loadedLevel);
			Run("wait " + Host.FrameTime);
			Assert.Equal(level, Application.loadedLevel);
			Assert.NotNull(Obj("NGUICamera"));
		}
	}

	[Fact]
	public void ComingSoonAndBack () {
		Engine.Load(0);
		Run("send MainMenu Play", "send MainMenu Level13Button");
		AssertOnlyPanel("CommingSoonPanel", MenuPanels);
		// Opening the coming soon panel shows no ad; going back from it does.
		Assert.DoesNotContain("admob", Output);
		Run("send MainMenu BackCommingSoonPanelButton");
		AssertOnlyPanel("MainMenuPanel", MenuPanels);
		Assert.True(Get<TweenPosition>("PlayButton").forward);
		Assert.Contains("admob showinerstial", Output);
	}

	[Fact]
	public void MenuLinksOpenTheirAddresses () {
		Engine.Load(0);
		AssertOpensAddresses("MainMenu", "Rate", "More", "Facebook", "Twiter", "Icon1", "Icon2", "Icon3", "Icon4", "Icon5", "Icon6");
	}

	static void AssertPreview (int shown, string name, string speed, string body, string hair, bool mute) {
		// Exactly one preview cat is shown; the first shared material carries the body texture and
		// the second the hair texture.
		for (int i = 1; i <= 4; i++)
			Assert.Equal(i == shown, Shown("PreviewCat" + i));
		Assert.Equal(name, Get<UILabel>("LionName").text);
		Assert.Equal(speed, Get<UILabel>("LionSpeed").text);
		Material[] materials = Scenes.materials.ToArray();
		Assert.Equal(body, materials[0].mainTexture.name);
		Assert.Equal(hair, materials[1].mainTexture.name);
		Assert.Equal(mute, Get<AudioSource>("LionRoar").mute);
	}

	[Fact]
	public void PreviewArrowShowsTheNextCatAndTheCameraFollowsIt () {
		Engine.Load(0);
		Run("send SelectionCamera RightArrow", "wait 10");
		AssertPreview(2, "ANBESSA", "60km/h", "Body2", "Hair1", true);
		Transform cat = Obj("Cat2").transform, camera = Obj("SelectionCamera").transform;
		// After 10 seconds the camera has settled 2 units above and 5 behind the cat.
		Vector3 wanted = cat.position + cat.up * 2 - cat.forward * 5;
		Assert.True(Vector3.Distance(wanted, camera.position) < 0.01f);
		Vector3 look = camera.forward, toCat = cat.position - camera.position;
		// Dividing by the distance from zero normalises the direction to the cat, which must match
		// the camera's forward to within 0.01.
		Assert.True(Vector3.Distance(look, toCat * (1 / Vector3.Distance(toCat, Vector3.zero))) < 0.01f);
	}

	[Fact]
	public void PreviewArrowsWrapBothWays () {
		Engine.Load(0);
		// From cat 1, left wraps to 4, left again gives 3, and two rights go 3 → 4 → 1.
		Run("send SelectionCamera LeftArrow", "wait 0.1");
		AssertPreview(4, "ARTACHSHASHTA", "80km/h", "Body4", "Hair1", false);
		Run("send SelectionCamera LeftArrow", "wait 0.1");
		AssertPreview(3, "ARIEH", "70km/h", "Body3", "Hair2", false);
		Run("send SelectionCamera RightArrow", "send SelectionCamera RightArrow", "wait 0.1");
		AssertPreview(1, "ACHASHVEROSH", "50km/h", "Body1", "Hair1", false);
	}

	[Fact]
	public void LanguagePopupListsTheTableAndPickSetsTheLanguage () {
		string before = Directory.GetCurrentDirectory();
		string dir = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		// A table whose header lists two languages after the KEY column, loaded from a Resources
		// folder under a temporary working directory.
		File.WriteAllText(Path.Combine(dir, "Resources", "Localization.txt"), "KEY,English,Deutsch\nHello,Hello,Hallo\n");
		try {
			Directory.SetCurrentDirectory(dir);
			Engine.Load(0);
			UIPopupList list = Get<UIPopupList>("LanguagePopup");
			Assert.Equal(new[] { "English", "Deutsch" }, list.items);
			Assert.Equal("English", list.value);
			Run("pick LanguagePopup Deutsch");
			Assert.Equal("Deutsch", Localization.language);
		}
		finally {
			// Restores the shared language and the working directory before deleting the folder,
			// so later tests see neither and the folder is no longer in use.
			Localization.language = null;
			Directory.SetCurrentDirectory(before);
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void ActivateButtonSetsItsTargetAndWithoutOneDoesNothing () {
		Engine.Load(0);
		Run("send ActivateButton OnClick");
		Assert.True(Shown("ActivateTarget"));
		// With no target set, a click must not log an error.
		Get<UIButtonActivate>("ActivateButton").target = null;
		Run("send ActivateButton OnClick");
		Assert.DoesNotContain("error", Output);
	}

	[Fact]
	public void DemoCameraOrbitsUntilToggled () {
		Engine.Load(0);
		Transform camera = Obj("Main Camera").transform;
		Vector3 start = camera.position;
		Run("wait 1");
		// One second of orbit turns the camera 40 degrees about the world's up axis through the
		// origin.
		Vector3 turned = Quaternion.AngleAxis(40, Vector3.up) * start;
		Assert.True(Vector3.Distance(turned, camera.position) < 0.01f);
		Run("send CatLiteDemo CamRotate");
		Vector3 stopped = camera.position;
		Run("wait 1");
		Assert.Equal(stopped, camera.position);
		Assert.False(Shown("CamRotateCheck"));
		Run("send CatLiteDemo CamRotate", "wait 1");
		Assert.NotEqual(stopped, camera.position);
		Assert.True(Shown("CamRotateCheck"));
	}

	[Fact]
	public void UnknownMethodOrObjectPrintsOneErrorLine () {
		Engine.Load(0);
		Run("send MainMenu Nothing");
		Run("send Nobody Play");
		// Each bad send, whether to an unknown method or an unknown object, prints exactly one
		// error line, so two sends give a count of 2.
		Assert.Equal(2, Output.Split("error:").Length - 1);
	}
}
