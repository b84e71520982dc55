/*
 * Builds each scene in code when Engine.Load calls it. Register maps index 0 to Menu and 1 through
 * 12 to Level, and the builder then creates GameObjects, adds components and fills in their
 * fields. Each new object adds itself to Engine.Objects. Load collects the components added while
 * the builder runs, so Awake reaches them only after the builder returns, with every field already
 * set. Both builders start by clearing materials, so the show command lists only the loaded
 * scene's materials. The helpers at the end make numbered objects, point rows, materials, textures
 * and clips.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RAIN.Core;

/// <summary>
/// The scenes of the build settings, made in code in place of the engine's scene files: 0 is the
/// menu, 1 to 12 the levels, which share one builder. Only the objects that the scripts look up or
/// are handed in their fields are made; there is no art.
/// </summary>
public static class Scenes {

	/// <summary>The materials of the loaded scene, for the show command.</summary>
	public static readonly List<Material> materials = new List<Material>();

	/// <summary>
	/// This must run before the first Engine.Load: Load throws for an index with no builder, and
	/// Application.LoadLevel only logs an error for one.
	/// </summary>
	public static void Register () {
		Engine.Register(0, Menu);
		for (int i = 1; i <= 12; i++)
			Engine.Register(i, Level);
	}

	public static void Menu () {
		// Load does not empty this list, so each builder clears it before adding its own
		// materials.
		materials.Clear();
		MainMenu menu = Add<MainMenu>("MainMenu");
		foreach (string panel in new[] { "MainMenuPanel", "LineSelectionPanel", "LevelSelectionPanelMOde1", "LevelSelectionPanelMode2",
			"LevelSelectionPanelMOde3", "LevelSelectionPanelMOde4", "LoadingPanel", "CommingSoonPanel" })
			Add<UIPanel>(panel);
		TweenPosition play = Add<TweenPosition>("PlayButton");
		play.from = new Vector3(0, -300, 0);
		play.duration = 0.5f;
		// The tween starts at from, and to stays at zero. A forward play covers 300 units in 0.5
		// s, which is 600 units a second or 20 per 1/30 s frame, so it reaches (0, 0, 0) in 15
		// frames.
		play.transform.position = play.from;
		menu.PlayButton = play.gameObject;
		// These are LevelMarker1 to LevelMarker48, because Objects numbers from 1.
		menu.levels = Objects("LevelMarker", 48);
		menu.levels13 = Objects("Level13Marker", 4);

		SmoothFollowLionCam preview = Add<SmoothFollowLionCam>("SelectionCamera");
		preview.transform.position = new Vector3(0, 2, -5);
		preview.selectAnimal = Objects("Cat", 4);
		for (int i = 0; i < 4; i++) {
			// The cats stand 20 units apart on x, each turned a further 90 degrees about y: Cat3
			// is at (40, 0, 0) facing 180 degrees.
			preview.selectAnimal[i].transform.position = new Vector3(20 * i, 0, 0);
			preview.selectAnimal[i].transform.rotation = Quaternion.AngleAxis(90 * i, Vector3.up);
		}
		preview.SelectLion = Objects("PreviewCat", 4);
		preview.LIonName = Add<UILabel>("LionName");
		preview.LionSpeed = Add<UILabel>("LionSpeed");
		preview.LionforBodychangeTexture1 = MakeMaterial("LionBody");
		preview.LionforHAirChangeTexrure = MakeMaterial("LionHair");
		preview.Bodytextures1 = Textures("Body", 4);
		preview.Hairtextures1 = Textures("Hair", 2);
		preview.LionRoarSound = Add<AudioSource>("LionRoar").gameObject;
		preview.height = 2;
		preview.distance = 5;
		preview.positionDamping = 10;
		preview.rotationDamping = 90;

		Add<UIPopupList>("LanguagePopup").gameObject.AddComponent<LanguageSelection>();
		UIButtonActivate activate = Add<UIButtonActivate>("ActivateButton");
		activate.target = new GameObject("ActivateTarget");
		activate.target.SetActive(false);
		activate.state = true;

		Camera camera = Add<Camera>("Main Camera");
		// The tag is set through the Component, which writes it on the camera's GameObject.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 1, -10);
		Add<Cat_Lite_Demo>("CatLiteDemo").camRotateCheck = Add<Text>("CamRotateCheck");
	}

	public static void Level () {
		materials.Clear();
		// The lion gets a Collider so that the touch and part commands accept it.
		GameObject lion = new GameObject("Lion") { tag = "Player" };
		lion.AddComponent<Collider>();
		lion.AddComponent<Animation>();
		LionControl control = lion.AddComponent<LionControl>();
		control.idle = Clip("idle");
		control.walk = Clip("walk");
		control.run = Clip("run");
		control.jump = Clip("jump");
		control.JumpAttack = Clip("JumpAttack");
		control.bite = Clip("bite");
		control.JoyStick = Add<ETCJoystick>("JoyStick").gameObject;

		GameObject mainCamera = new GameObject("LionMainCamera");
		CamFollowLion follow = mainCamera.AddComponent<CamFollowLion>();
		follow.target = lion.transform;
		// With the lion at the origin and unrotated, so that forward is +z, the camera sits at (0,
		// 3, -6) looking at it.
		follow.height = 3;
		follow.distance = 6;
		CAMRotateArroundLion orbit = mainCamera.AddComponent<CAMRotateArroundLion>();
		orbit.target = lion.transform;
		// 30 degrees a second is 1 degree per 1/30 s frame, a full turn in 12 s.
		orbit.speed = 30;
		// Both camera scripts share one object. If both were enabled, the follow camera's
		// LateUpdate, which runs after every Update, would overwrite the orbit's move each frame.
		orbit.enabled = false;

		foreach (string panel in new[] { "GamePlayPanel", "LaveledFailed", "PausedPanel", "LaveledSuccess", "CloudeHintPanel", "CommingSoonPanel" })
			Add<UIPanel>(panel);
		GamePlay game = Add<GamePlay>("NGUICamera");
		game.gameObject.AddComponent<AudioSource>();
		game.LionforchangeTexture = MakeMaterial("LionSkin");
		game.Liontextures = Textures("Skin", 4);
		game.ChildLion = new GameObject("ChildLion");
		// Parenting makes these active only while the lion is, and destroying the lion takes them
		// too. Their position does not follow the lion's.
		game.ChildLion.transform.parent = lion.transform;
		game.ChildLioness = new GameObject("ChildLioness");
		game.ChildLioness.transform.parent = lion.transform;
		game.LionMainCamera = mainCamera;
		// This is the same joystick object that the lion's control holds, not a second one.
		game.ETJoyStick = control.JoyStick;
		game.Die = Clip("die");
		game.Lion = lion;
		game.playerBloodbar = Add<UISprite>("BloodBar");
		game.EnemyesLabel = Add<UILabel>("EnemiesLabel");
		game.HintLabel = Add<UILabel>("HintLabel");
		game.KGFMAPSystemOBJ = new GameObject("MiniMap");

		Refrences data = Add<Refrences>("Refrences");
		// RunPoint1 to RunPoint4 stand at x 0, 30, 60 and 90 on z 50. The animal points repeat
		// that on z -50, and the two jet-ski points sit at x 0 and 30 on z 100.
		data.RunningPointsParent = Points("RunningPoints", "RunPoint", 4, 50);
		data.AnimalRunningPointsParent = Points("AnimalRunningPoints", "AnimalPoint", 4, -50);
		data.JetSkiMovePointsParent = Points("JetSkiMovePoints", "JetSkiPoint", 2, 100);

		GameObject ragdoll = new GameObject("Ragdoll");
		// One run controller and one walk controller are shared by every human target.
		RuntimeAnimatorController run = new RuntimeAnimatorController { name = "RunController" };
		RuntimeAnimatorController walk = new RuntimeAnimatorController { name = "WalkController" };
		for (int k = 1; k <= 10; k++) {
			GameObject target = new GameObject("Target" + k) { tag = "Enemy" };
			// The targets stand 8 units apart, from x 8 to x 80, on z 15.
			target.transform.position = new Vector3(8 * k, 0, 15);
			target.AddComponent<Collider>();
			TargetScript script = target.AddComponent<TargetScript>();
			// All ten targets share this one ragdoll object.
			script.TargetRagdoll = ragdoll;
			script.RAINAIOwn = new GameObject("AI");
			script.RAINAIOwn.transform.parent = target.transform;
			// The AIRig sits on a child object, so the host's memory command reaches it through
			// GetComponentInChildren.
			script.RAINAIOwn.AddComponent<AIRig>();
			// Odd k gives a human target with an Animator and even k an animal with an Animation,
			// so Target1, 3, 5, 7 and 9 are humans and the rest are animals.
			if (k % 2 == 1) {
				RandomTargetSelection human = target.AddComponent<RandomTargetSelection>();
				human.animator = target.AddComponent<Animator>();
				human.animatorcontrollerRun = run;
				human.animatorcontrollerwalk = walk;
			}
			else {
				target.AddComponent<Animation>();
				RandomTargetSelectionAnimal animal = target.AddComponent<RandomTargetSelectionAnimal>();
				animal.Run = Clip("Run");
				animal.walk = Clip("walk");
			}
		}
	}

	/// <summary>
	/// Each call makes a fresh object with the given name and returns only the added component.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject[] Objects (string prefix, int count) {
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++)
			made[i] = new GameObject(prefix + (i + 1));
		return made;
	}

	/// <summary>A parent with count children at different places along z.</summary>
	static Transform Points (string parent, string prefix, int count, float z) {
		Transform made = new GameObject(parent).transform;
		foreach (GameObject point in Objects(prefix, count)) {
			// childCount grows as each point is parented, so the x positions run 0, 30, 60 and so
			// on.
			point.transform.position = new Vector3(30 * made.childCount, 0, z);
			point.transform.parent = made;
		}
		return made;
	}

	static Material MakeMaterial (string name) {
		// The material is registered in materials so the show command can print which texture it
		// holds.
		Material made = new Material { name = name };
		materials.Add(made);
		return made;
	}

	static Texture[] Textures (string prefix, int count) {
		Texture[] made = new Texture[count];
		for (int i = 0; i < count; i++)
			made[i] = new Texture { name = prefix + (i + 1) };
		return made;
	}

	static AnimationClip Clip (string name) {
		return new AnimationClip { name = name };
	}
}
