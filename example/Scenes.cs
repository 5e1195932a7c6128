// The scenes of the game, built in code with the objects that the scripts find by name or tag and
// wired as the scripts expect. Art, clips and materials are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene methods are not run here: Start hands them to Engine.AddScene as delegates, and each
/// builds its scene's objects from scratch with the helpers below.
/// </summary>
public static class Scenes
{
	/// <summary>A fresh engine with the scenes registered in build order, at MenuScreen.</summary>
	public static void Start()
	{
		// Level1 is built by PlatformLevel and Runner by RunnerLevel, so a scene's name and its
		// builder need not match.
		Engine.Reset();
		Engine.AddScene("MenuScreen", MenuScreen);
		Engine.AddScene("LevelSelect", LevelSelect);
		Engine.AddScene("Level1", PlatformLevel);
		Engine.AddScene("Runner", RunnerLevel);
		Engine.AddScene("TestScreen", TestScreen);
		Engine.LoadScene(0);
	}

	/// <summary>
	/// A new object with the given tag and layer, then parented, placed and activated in that
	/// order; a null layer gives layer 0.
	/// </summary>
	private static GameObject Obj(string name, float x = 0f, float y = 0f, GameObject parent = null, string tag = "Untagged", string layer = null, bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag, layer = layer == null ? 0 : LayerMask.NameToLayer(layer) };
		go.transform.parent = parent?.transform;
		// Set after the parent, so x and y are offsets from it: groundCheck at (0, -0.6) on the
		// 1-high Player box lies 0.1 below the box's bottom edge.
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// An extension that returns the object itself, so a box can be chained onto Obj or Prefab;
	/// with no arguments it is a solid 1 by 1 box.
	/// </summary>
	private static GameObject Box(this GameObject go, float width = 1f, float height = 1f, bool trigger = false)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// A button is an object with a collider and a Click whose handler is the given action, so a
	/// tap from Host runs that action.
	/// </summary>
	private static GameObject Button(string name, Action handler, GameObject parent = null)
	{
		GameObject go = Obj(name, parent: parent);
		go.AddComponent<Collider>();
		go.AddComponent<Click>().handler = handler;
		return go;
	}

	private static UILabel Label(string name, GameObject parent, string text = "0")
	{
		UILabel label = Obj(name, parent: parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Returns the tween so a caller can set more of it, as CastleNotice does with to = 1.
	/// </summary>
	private static TweenAlpha Tween(GameObject go, float duration)
	{
		TweenAlpha tween = go.AddComponent<TweenAlpha>();
		tween.duration = duration;
		return tween;
	}

	/// <summary>
	/// Builds the object like any other and returns what Engine.Prefab gives back for it.
	/// </summary>
	private static GameObject Prefab(string name, string tag = "Untagged")
	{
		return Engine.Prefab(Obj(name, tag: tag));
	}

	/// <summary>Each AudioClip field gets a blank clip named after it.</summary>
	private static void Clips(object script)
	{
		// GetFields() returns public fields only, so a private AudioClip field stays unset; a
		// field named x gets a clip named x.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(script, new AudioClip { name = field.Name });
			}
		}
	}

	/// <summary>The push, share and event objects, which keep themselves across scenes.</summary>
	private static void Services()
	{
		Obj("GCMManager").AddComponent<GCMManager>();
		Obj("SELLATOPlugins").AddComponent<SELLATOPlugins>();
		ShareManager share = Obj("ShareManager").AddComponent<ShareManager>();
		// Placeholder share texts, mail address, subject and body for ShareManager.
		share.shareTextContent = "Share text";
		share.sharePictureContent = "Share picture";
		share.MailTo = "player@example.com";
		share.mailSubject = "Subject";
		share.mailBody = "Body";
	}

	private static void MenuScreen()
	{
		GameControlerMenu menu = Obj("GameControlerMenu").AddComponent<GameControlerMenu>();
		Button("Play", menu.ButtonPlayMenu);
		Button("Leaderboard", menu.ButtonShowLeadboard);
		Button("Market", menu.ButtonMarket);
		GameObject music = Obj("MusicToggle");
		music.AddComponent<UIToggle>();
		// The toggle script sits next to a UIToggle on the same object, and the Click added there
		// calls its method, so a tap on MusicToggle runs ButtonMusicOnOff.
		music.AddComponent<Click>().handler = music.AddComponent<DialogMusicToogleClick>().ButtonMusicOnOff;
		GameObject sound = Obj("SoundToggle");
		sound.AddComponent<UIToggle>();
		sound.AddComponent<Click>().handler = sound.AddComponent<DialogSoundToggleClick>().MyClick;
		GameObject scriptsMenu = Obj("ScriptsMenu");
		// PlayingMusic's Awake plays base.audio, so the AudioSource goes on first.
		scriptsMenu.AddComponent<AudioSource>();
		scriptsMenu.AddComponent<PlayingMusic>();
		Clips(scriptsMenu.AddComponent<MusicHelper>());
		GameObject play = Obj("GooglePlayServices");
		// The Achievements button calls the GooglePlayService on the GooglePlayServices object,
		// which also holds ScoresLeaderboard.
		Button("Achievements", play.AddComponent<GooglePlayService>().ShowAchievementsUI);
		play.AddComponent<ScoresLeaderboard>();
		GameObject admob = Obj("AdmobManager");
		// Its Awake sets GoogleMobileAdsDemoScriptCustom.InstanceAdmob to this component, so the
		// menu scene supplies the ad script.
		admob.AddComponent<GoogleMobileAdsDemoScriptCustom>();
		admob.AddComponent<Admob_banner>();
		Services();
	}

	private static void LevelSelect()
	{
		GameControlerLevel level = Obj("GameControlerLevel").AddComponent<GameControlerLevel>();
		// Tagged ScoresLevel as well as named so, for a lookup by tag.
		Label("ScoresLevel", null).gameObject.tag = "ScoresLevel";
		Button("Back", level.ClickBackSeason);
		// A level icon of the level select screen.
		Button("Level1", () => Application.LoadLevel("Level1"));
	}

	/// <summary>GameControler with the HUD, its dialogs and buttons, the camera, the sounds and the
	/// effects: what both kinds of level hold.</summary>
	private static GameObject Hud()
	{
		// GameControler is created first so the dialog buttons below can bind its methods.
		GameControler game = Obj("GameControler").AddComponent<GameControler>();
		GameObject root = Obj("UI Root");
		Label("ScoresLabel", root);
		Label("CoinsLabel", root);
		GameObject failed = Obj("LevelFailedDialog", parent: root);
		// Replay and Menu appear in both dialogs under the same names, so Host's lookup by name
		// reaches only one of each.
		Button("Replay", game.ButtonReplay, failed);
		Button("Menu", game.ButtonMenu, failed);
		GameObject completed = Obj("LevelCompletedDialog", parent: root);
		Label("FinalScores", completed);
		Button("Replay", game.ButtonReplay, completed);
		Button("Next", game.ButtonNextLevel, completed);
		Button("Menu", game.ButtonMenu, completed);
		Button("Resume", game.ButtonResume, Obj("PauseDialog", parent: root));
		Button("Pause", game.ButtonPause, root);
		// Star1 to Star3 hang under the completed dialog; Star11 to Star33 and the hearts hang
		// under UI Root.
		foreach (string name in new[] { "Star1", "Star2", "Star3" })
		{
			Obj(name, parent: completed);
		}
		foreach (string name in new[] { "Star11", "Star22", "Star33", "Heart1", "Heart2", "Heart3" })
		{
			Obj(name, parent: root);
		}
		// BackButton's MoveUI gets direct -1; ForwardButton keeps the field's default.
		Obj("BackButton", parent: root).AddComponent<MoveUI>().direct = -1f;
		Obj("ForwardButton", parent: root).AddComponent<MoveUI>();
		Obj("ShotButton", parent: root).AddComponent<ShotUI>();
		Obj("JumpButton", parent: root).AddComponent<JumpUI>();
		// The chain adds Camera, then CameraFollow, and sets z to -10; CameraFollow keeps that z
		// while copying Player's x and y each LateUpdate, and its Start looks up an object named
		// Player, which both levels built on Hud create.
		Obj("Main Camera", 0f, 0f, tag: "MainCamera").AddComponent<Camera>().gameObject.AddComponent<CameraFollow>().transform.position = new Vector3(0f, 0f, -10f);
		GameObject scripts = Obj("ScriptManager");
		scripts.AddComponent<AudioSource>();
		scripts.AddComponent<DelayTurnOnMusic>();
		Clips(scripts.AddComponent<SoundEffectsHelper>());
		SpecialEffect effects = Obj("SpecialEffect").AddComponent<SpecialEffect>();
		// Each effect is its own prefab; this Explosion is separate from the ones Bullet makes.
		effects.explosions = Prefab("Explosion");
		effects.waterEffect = Prefab("WaterEffect");
		effects.smokeEffect = Prefab("Smoke");
		effects.ruongEffect = Prefab("RuongEffect");
		effects.exBullet = Prefab("BulletExplosion");
		effects.label15 = Prefab("Label15");
		effects.label20 = Prefab("Label20");
		effects.label25 = Prefab("Label25");
		effects.label150 = Prefab("Label150");
		// UI Root is returned so PlatformLevel can put its HUD pieces under it.
		return root;
	}

	/// <summary>
	/// A bullet prefab: a 0.2 by 0.2 trigger box with the given tag, a BulletShot holding its own
	/// Explosion prefab, and the Rigidbody2D that is returned and stored in the rocket and bullet
	/// fields.
	/// </summary>
	private static Rigidbody2D Bullet(string name, string tag)
	{
		GameObject bullet = Prefab(name, tag).Box(0.2f, 0.2f, true);
		bullet.AddComponent<BulletShot>().explosion = Prefab("Explosion");
		return bullet.AddComponent<Rigidbody2D>();
	}

	private static void PlatformLevel()
	{
		GameObject root = Hud();
		// Bit masks from layer indexes: if Ground were layer 8, ground would be 1 << 8 = 256.
		int ground = 1 << LayerMask.NameToLayer("Ground"), players = 1 << LayerMask.NameToLayer("Player");
		// Hit and Default are shared by PlayerControl, Raycast and BossControler as their mat and
		// deauflt.
		Material hit = new Material { name = "Hit" }, normal = new Material { name = "Default" };
		// One enemy bullet prefab serves LineMonster, the Turret's GunMonsters and the Boss.
		Rigidbody2D enemyBullet = Bullet("EnemyBullet", "bulletBoss");

		// Named, tagged and layered Player; CameraFollow finds it by name.
		GameObject player = Obj("Player", tag: "Player", layer: "Player").Box();
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody2D>().gravityScale = 5f;
		PlayerControl control = player.AddComponent<PlayerControl>();
		control.speed = 5f;
		control.jumpPower = 700f;
		control.groundCheck = Obj("groundCheck", 0f, -0.6f, player).transform;
		control.bullet = Obj("GunPoint", 0.6f, 0f, player);
		control.rocket = Bullet("Bullet", "Bullet");
		control.caslte = Obj("CastleNotice", parent: root, active: false);
		// CastleNotice starts inactive with a one-second tween to 1.
		Tween(control.caslte, 1f).to = 1f;
		control.firework = Obj("Fireworks", active: false);
		control.layerMask = ground;
		control.mat = hit;
		control.deauflt = normal;
		player.AddComponent<PlayerControllerStates>();
		player.AddComponent<RaycastPlayer>().collisionMask = ground;
		// Gun shares PlayerControl's rocket prefab.
		Obj("Gun", 0.6f, 0.2f, player).AddComponent<Guns>().rocket = control.rocket;
		Obj("LeftButton", parent: root).AddComponent<OnClickButton>().nameButton = "Left";
		Obj("RightButton", parent: root).AddComponent<OnClickButton>().nameButton = "Right";

		Obj("HealthBar", parent: root).AddComponent<UISlider>().gameObject.AddComponent<HandleProgressBarPlayer>();
		Obj("BossBar", parent: root).AddComponent<UISlider>().gameObject.AddComponent<ProgressBarBoss>();
		// IntroUI starts inactive; inside it Intro and Story1 are active and Story2 is not.
		GameObject introUI = Obj("IntroUI", parent: root, active: false);
		GameObject intro = Obj("Intro", parent: introUI);
		Tween(intro, 6f);
		IntroStoryUI story = introUI.AddComponent<IntroStoryUI>();
		story.intro = intro;
		story.story1 = Obj("Story1", parent: intro);
		Tween(story.story1, 3f);
		story.story2 = Obj("Story2", parent: intro, active: false);
		story.alpha = Obj("Alpha", parent: root, active: false);
		// Built with a null handler because Skip does not exist yet; the handler is set once Skip
		// is added and given intro.
		story.skip = Button("Skip", null, introUI);
		Skip skip = story.skip.AddComponent<Skip>();
		skip.intro = intro;
		story.skip.GetComponent<Click>().handler = skip.SkipButton;
		GameObject loading = Obj("LoadingBar", parent: root);
		loading.AddComponent<UISlider>();
		HandleProgressBar progress = loading.AddComponent<HandleProgressBar>();
		// The loading bar is its own progressBar and also holds IntroUI.
		progress.progressBar = loading;
		progress.introUI = introUI;
		TimerClock clock = Obj("TimerClock", parent: root).AddComponent<UILabel>().gameObject.AddComponent<TimerClock>();
		clock.alpha = intro;
		clock.myTimer = 100f;

		// Ground's top is at -1 + 0.5 = -0.5, where the bottom of the 1-high Player box at y 0
		// rests.
		Obj("Ground", 0f, -1f, layer: "Ground").Box(20f, 1f);
		Obj("Wall", 13f, 0f, layer: "Ground").Box(1f, 4f);
		// Three chests share one spot at x 3, each a RuongVang trigger.
		foreach (string name in new[] { "Chest1", "Chest2", "Chest3" })
		{
			Obj(name, 3f, 0f, tag: "RuongVang").Box(trigger: true);
		}
		Obj("Heart", 4f, 0f, tag: "Heart").Box();
		Obj("SandTimer", 5f, 0f, tag: "SandTimer").Box();
		Obj("CheckInit", 6f, 0f, tag: "CheckInit").Box();
		// Dead sits at y -3, under the ground.
		Obj("Dead", 7f, -3f, tag: "Dead").Box();
		Obj("Fire", 8f, 0f, tag: "Fire").Box(trigger: true);
		Obj("ThungLan", -11f, 0f, tag: "ThungLan").Box();
		Obj("Door", 9f, 0f, tag: "Door").Box(trigger: true);
		Obj("Flag", 10f, 0f, tag: "Flag").Box();

		// Local builder for the walking enemies: a Monster box with HP 2, speed 0.5 and an
		// EnemyControler whose collisionMask is the player layer.
		EnemyControler Walker(string name, float x)
		{
			GameObject enemy = Obj(name, x, -1.5f, tag: "Monster", layer: "Monster").Box();
			enemy.AddComponent<Rigidbody2D>();
			enemy.AddComponent<Animator>();
			Enemy walker = enemy.AddComponent<Enemy>();
			walker.HP = 2;
			walker.speed = 0.5f;
			EnemyControler controler = enemy.AddComponent<EnemyControler>();
			controler.collisionMask = players;
			return controler;
		}
		Walker("Enemy", 5f);
		// Enemy2 differs only in typeMonster 2.
		Walker("Enemy2", -8f).typeMonster = 2;
		Obj("HitCheck", 2f, -1.5f, tag: "HitCheck").Box(trigger: true);

		GameObject rayMonster = Obj("RayMonster", 18f, 0f, tag: "Monster", layer: "Monster").Box();
		rayMonster.AddComponent<SpriteRenderer>();
		rayMonster.AddComponent<Animator>();
		rayMonster.AddComponent<Rigidbody2D>();
		// RayMonster looks left with dirRay -1; CheckRay is a trigger two units to its left.
		Raycast ray = rayMonster.AddComponent<Raycast>();
		ray.collisionMask = players;
		ray.distanceX = 5;
		ray.dirRay = -1;
		ray.distanceY = 5;
		ray.typeMonster = 2;
		ray.mat = hit;
		ray.deauflt = normal;
		Obj("CheckRay", 16f, 0f).Box(trigger: true).AddComponent<CheckRay>();

		GameObject lineMonster = Obj("LineMonster", 25f, 0f, tag: "Monster", layer: "Monster").Box();
		lineMonster.AddComponent<Animator>();
		lineMonster.AddComponent<SpriteRenderer>();
		LineCastMonster line = lineMonster.AddComponent<LineCastMonster>();
		line.sightStart = Obj("SightStart", -0.6f, 0f, lineMonster).transform;
		line.sightEnd = Obj("SightEnd", -8f, 0f, lineMonster).transform;
		line.Bullet = Obj("Muzzle", -0.6f, 0f, lineMonster).transform;
		line.rocket = enemyBullet;
		GameObject turret = Obj("Turret", 30f, 0f);
		turret.AddComponent<GunMonsters>().rocket = enemyBullet;
		LineCastScript sight = turret.AddComponent<LineCastScript>();
		// The turret's sight is shorter: -0.6 to -6, 5.4 units.
		sight.sightStart = Obj("TurretSightStart", -0.6f, 0f, turret).transform;
		sight.sightEnd = Obj("TurretSightEnd", -6f, 0f, turret).transform;

		// The Boss is tagged Boss but on the Monster layer, 2 by 2, starting 5 above the origin;
		// AIBoss aims at the player object.
		GameObject boss = Obj("Boss", 40f, 5f, tag: "Boss", layer: "Monster").Box(2f, 2f);
		boss.AddComponent<Rigidbody2D>();
		boss.AddComponent<Animator>();
		boss.AddComponent<SpriteRenderer>();
		AIBoss ai = boss.AddComponent<AIBoss>();
		ai.speed = 1f;
		ai.posShoot = Obj("PosShoot", 0f, -1f, boss);
		ai.bullet = enemyBullet;
		ai.rateShoot = 2f;
		ai.players = player;
		BossControler bossControl = boss.AddComponent<BossControler>();
		bossControl.mat = hit;
		bossControl.deauflt = normal;
		bossControl.theend = Obj("TheEnd", active: false);
		bossControl.rainbow = Obj("Rainbow", active: false);
		bossControl.UIRoot = root;
		bossControl.introEnd = Obj("IntroEnd", active: false);

		// A placed falling platform on the Ground layer with downTime 1, matching the prefab that
		// OpenKey uses.
		Obj("FallingPlatform", -30f, -1f, layer: "Ground").Box(2f, 0.5f).AddComponent<FallingPlatform>().downTime = 1f;
		GameObject key = Obj("Key", -20f, 0f).Box(trigger: true);
		key.AddComponent<Animator>();
		OpenKey openKey = key.AddComponent<OpenKey>();
		// The Key's OpenKey gets a count of 3 and a falling platform prefab of the same size and
		// downTime.
		openKey.platforms = 3;
		openKey.fallingPlat = Prefab("FallingPlat").Box(2f, 0.5f);
		openKey.fallingPlat.AddComponent<FallingPlatform>().downTime = 1f;
		ObjectPool pool = Obj("Pool", 15f, 0f).AddComponent<ObjectPool>();
		// Coins come from a prefab tagged Coins; the pool holds 3, and SpawnObject sits on the
		// pool's object.
		pool.prefabObj = Prefab("Coin", "Coins").Box(trigger: true);
		pool.amountObj = 3;
		pool.gameObject.AddComponent<SpawnObject>();
		GameObject obstacle = Obj("Obstacle", -15f, 0f);
		// The two frontCheck children exist before ObstaclesControl is added.
		Obj("frontCheck1", -0.5f, 0.5f, obstacle);
		Obj("frontCheck2", 0.5f, -0.5f, obstacle);
		obstacle.AddComponent<ObstaclesControl>();
		GameObject lightMark = Obj("LightMark", -5f, 0f).Box(trigger: true);
		lightMark.AddComponent<Animator>();
		lightMark.AddComponent<LightMark>();
		GameObject decoration = Obj("Decoration");
		decoration.AddComponent<SpriteRenderer>();
		// SortingOrderUpdate gets 2.7; Show prints the renderer's sortingOrder, so its effect can
		// be checked.
		decoration.AddComponent<SortingOrderUpdate>().SortingOrder = 2.7f;
		Obj("CountDown").AddComponent<CountDownTimer>();
		Obj("PauseScripts").AddComponent<PauseGameScripts>();
		GameObject animation = Obj("AnimTest");
		animation.AddComponent<Animator>();
		animation.AddComponent<AnimationTestScript>().Speed = 1f;
	}

	private static void RunnerLevel()
	{
		// Hud's UI Root is not used here, since the runner adds nothing to it.
		Hud();
		GameObject player = Obj("Player", tag: "Player", layer: "Player").Box();
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody2D>();
		Players runner = player.AddComponent<Players>();
		runner.movementSpeed = 3f;
		runner.groundCheck = Obj("groundCheck", 0f, -0.6f, player).transform;
		// TouchScreen is a plain object with an enabled collider, so a tap on it reaches the
		// TouchScreen script.
		Obj("TouchScreen").AddComponent<Collider>().gameObject.AddComponent<TouchScreen>();
		GameObject enemy = Obj("Enemy", 20f, 0f, tag: "Monster", layer: "Monster").Box();
		enemy.AddComponent<Animator>();
		enemy.AddComponent<SpriteRenderer>();
		// Enemy starts disabled, so its Update does not move the enemy; InsideCamera sits beside
		// it.
		enemy.AddComponent<Enemy>().enabled = false;
		enemy.AddComponent<InsideCamera>();
		Obj("Water", 30f, -2f, tag: "Water").Box(4f, 1f, true);
		// Here Flag is a trigger, while in PlatformLevel it is solid.
		Obj("Flag", 60f, 0f, tag: "Flag").Box(trigger: true);
		Obj("Ground", 0f, -1f, layer: "Ground").Box(100f, 1f);
	}

	private static void TestScreen()
	{
		// TestScreen puts UI and TestGCM on one object, plus ad, Play and GCM objects and the
		// shared services.
		GameObject ui = Obj("UI");
		ui.AddComponent<UI>();
		ui.AddComponent<TestGCM>();
		Obj("Admob").AddComponent<GoogleMobileAdsDemoScript>();
		Obj("PlayService").AddComponent<GooglePlayService>();
		Obj("GCM").AddComponent<GCM>();
		Services();
	}
}
