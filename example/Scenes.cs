/*
 * Registers one builder for each scene name in Engine.levels and then loads the first scene.
 * Engine.Load runs a builder with its building flag set, so Wake does nothing until the builder
 * returns. Because of that, every script field set here is in place before that script's Awake.
 * Helpers such as Make, Gui, Button, Text and Prefab create the GameObjects. Prefabs stay inactive
 * and are handed to the spawner and pooler scripts, while each scene's live objects are built
 * directly.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene's objects as the Unity scene holds them, with the scripts attached and their
/// inspector values. There is no art: textures, sprites and clips are named placeholders.
/// The camera shows x from -4 to 4 and y from -3 to 3.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Layer numbers for enemies and tigers, combined into a bit mask for the explosion below.
	/// </summary>
	const int EnemyLayer = 8;
	const int TigerLayer = 9;

	public static void Start ()
	{
		// Application.LoadLevel throws for any name missing here, so every scene a script loads
		// must be registered.
		Engine.levels["splashScene"] = Splash;
		Engine.levels["menuScene"] = Menu;
		Engine.levels["tutorial"] = Tutorial;
		// The help and about scenes both use the same builder and hold only a back button.
		Engine.levels["helpScene"] = Back;
		Engine.levels["aboutScene"] = Back;
		Engine.levels["gamePlay"] = GamePlay;
		Engine.levels["gameOver"] = GameOver;
		// Builds the splash scene at once, since Load runs its builder and wakes the new objects.
		Engine.Load("splashScene");
	}

	static void Splash ()
	{
		SplashScreenScript splash = Make("splash", 0f, 0f).AddComponent<SplashScreenScript>();
		splash.alverenLogo = Logo("firstLogo");
		splash.valvirenLogo = Logo("secondLogo");
		splash.roarLogo = Logo("thirdLogo");
		// The third logo starts inactive, so it is not woken and does not run with the others.
		splash.roarLogo.SetActive(false);
		Sounds();
	}

	static void Menu ()
	{
		MenuScript menu = Make("menu", 0f, 0f).AddComponent<MenuScript>();
		// Button's out parameters write the up and down textures straight into the menu script's
		// fields.
		menu.playButton = Button("playButton", 0.5f, 0.6f, "play", out menu.playUp, out menu.playDown);
		menu.helpButton = Button("helpButton", 0.5f, 0.45f, "help", out menu.helpUp, out menu.helpDown);
		menu.aboutButton = Button("aboutButton", 0.5f, 0.3f, "about", out menu.aboutUp, out menu.aboutDown);
		Make("ads", 0f, 0f).AddComponent<ForAds>();
		// Splash and Menu each build their own sounds object with the same clips and lengths.
		Sounds();
	}

	static void Tutorial ()
	{
		Make("tutorial", 0f, 0f).AddComponent<LoadingGamePlayScene>();
	}

	static void Back ()
	{
		BackButtonScript back = Make("back", 0f, 0f).AddComponent<BackButtonScript>();
		back.backButton = Button("backButton", 0.1f, 0.1f, "back", out back.backUp, out back.backDown);
	}

	static void GameOver ()
	{
		ShowingHighScore scores = Make("scores", 0f, 0f).AddComponent<ShowingHighScore>();
		scores.score = Text("score", -1f, 1f);
		scores.highScore = Text("highScore", 1f, 1f);
		GameOverButtons buttons = Make("gameOverButtons", 0f, 0f).AddComponent<GameOverButtons>();
		buttons.restartButton = Button("restartButton", 0.3f, 0.3f, "restart", out buttons.restartUp, out buttons.restartDown);
		buttons.menuButton = Button("menuButton", 0.5f, 0.3f, "menu", out buttons.menuUp, out buttons.menuDown);
		buttons.exitButton = Button("exitButton", 0.7f, 0.3f, "exit", out buttons.exitUp, out buttons.exitDown);
	}

	static void GamePlay ()
	{
		// A tagged main camera at z -10. An orthographic size of 3 is half the visible height.
		GameObject cameraObject = Make("Main Camera", 0f, 0f);
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3(0f, 0f, -10f);
		Camera cam = cameraObject.AddComponent<Camera>();
		cam.orthographicSize = 3f;
		cameraObject.AddComponent<CameraAspectRatio>();

		ResettingBackGround first = Background("background1", 0f);
		ResettingBackGround second = Background("background2", 8f);
		// Each background piece's nextObject is the other piece, 8 apart, so the two refer to each
		// other in a ring.
		first.nextObject = second.transform;
		second.nextObject = first.transform;

		// An empty Rect gives the joystick no pixel inset to start with.
		GUITexture joystick = Gui("joystick", 0.02f, 0.02f, new Rect());
		Joystick stick = joystick.gameObject.AddComponent<Joystick>();
		joystick.gameObject.AddComponent<AdjustingWidthAndHeight>();
		Gui("joystickBack", 0f, 0f, new Rect()).gameObject.AddComponent<AdjustingPositionOfJoystickBack>().joystick = joystick;

		// The inset from -16 to +16 centres a 32-pixel box on the crosshair's position.
		GUITexture crossHair = Gui("crossHair", 0.5f, 0.5f, new Rect(-16f, -16f, 32f, 32f));
		CrossHairMovement aim = crossHair.gameObject.AddComponent<CrossHairMovement>();
		aim.joystick = stick;
		aim.minX = 0.05f;
		aim.maxX = 0.95f;
		aim.minY = 0.08f;
		aim.maxY = 0.75f;

		FireAndReloadButtonScript buttons = Make("fireAndReload", 0f, 0f).AddComponent<FireAndReloadButtonScript>();
		buttons.fireButton = Gui("fireButton", 0.85f, 0.02f, new Rect());
		buttons.reloadButton = Gui("reloadButton", 0.72f, 0.02f, new Rect());
		// The up textures reuse the ones Gui created under the button names. Only the down
		// textures are new.
		buttons.fireUp = buttons.fireButton.texture;
		buttons.fireDown = new Texture("fireButtonDown");
		buttons.reloadUp = buttons.reloadButton.texture;
		buttons.reloadDown = new Texture("reloadButtonDown");
		buttons.fireButton.gameObject.AddComponent<AdjustingWidthAndHeight>();
		buttons.reloadButton.gameObject.AddComponent<AdjustingWidthAndHeight>();

		// The bullet prefab is on layer 0. Its animator's event name and delay are set before the
		// bullet script takes a reference to that animator.
		GameObject bullet = Prefab("bullet", "Bullet", 0, 0f, 0f, 0.1f);
		Animator bulletAnim = bullet.GetComponent<Animator>();
		bulletAnim.eventName = "destroyBullet";
		bulletAnim.eventDelay = 0.3f;
		bullet.AddComponent<BulletScript>().bulletAnim = bulletAnim;
		FiringScripts gun = Make("gun", 0f, 0f).AddComponent<FiringScripts>();
		gun.bulletPrefab = bullet;
		gun.crossHair = crossHair.transform;
		gun.maxAmmo = 50;
		gun.cam = cam;

		// Four enemy prefabs that share a start point and walking limits. bulletTimeLimit grows by
		// 0.5 per index, giving 3, 3.5, 4 and 4.5.
		GameObject[] enemies = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			enemies[i] = Prefab("enemy" + (i + 1), "Enemy", EnemyLayer, -3.5f, -0.5f, 0.3f);
			BulletHitScript shooting = enemies[i].AddComponent<BulletHitScript>();
			shooting.bulletTimeLimit = 3f + i * 0.5f;
			shooting.fallYPos = -0.8f;
			shooting.outXPos = -4.5f;
			MovingCharacter walk = enemies[i].AddComponent<MovingCharacter>();
			walk.direction = 1;
			walk.moveSpeed = 0.5f;
			walk.leftTargetLimit = -3f;
			walk.rightTargetLimit = 3f;
			walk.targetLimit = 3f;
		}
		// The spawner sits where the enemy prefabs start, at (-3.5, -0.5), and is given all four
		// prefabs.
		InstantiatingNewCharacters spawner = Make("enemySpawner", -3.5f, -0.5f).AddComponent<InstantiatingNewCharacters>();
		spawner.timeLimit = 10f;
		spawner.maxEnemies = 4;
		spawner.character1 = enemies[0];
		spawner.character2 = enemies[1];
		spawner.character3 = enemies[2];
		spawner.character4 = enemies[3];

		// Prefab leaves tiger1 inactive, so it is switched on here to be live at scene start.
		// tiger2 to tiger5 stay inactive for InstantiateTiger to use.
		Tiger("tiger1", -2f).SetActive(true);
		InstantiateTiger tigers = Make("tigers", 0f, 0f).AddComponent<InstantiateTiger>();
		tigers.Tigers = new GameObject[4];
		tigers.instantionPos = new Transform[4];
		for (int i = 0; i < 4; i++) {
			tigers.Tigers[i] = Tiger("tiger" + (i + 2), 0f);
			// Four spawn points at (-3.5, -2), the same height at which Tiger places its tigers.
			tigers.instantionPos[i] = Make("tigerSpawn" + (i + 1), -3.5f, -2f).transform;
		}
		tigers.failedToSaveTigerText = TextAnimator("FAILEDTOSAVETIGER", 0f, 0.5f);
		tigers.hurryUpSave = TextAnimator("HURRYUP", 0f, 0f);
		// The tiger health GUI object is also given to the hud script below as its scoreGUI.
		GameObject healthBar = Gui("tigerHealthGUI", 0.5f, 0.93f, new Rect()).gameObject;
		healthBar.AddComponent<AdjustingTigerHealthGui>();
		TextAnimator("DONTKILLTIGERS", 0f, 1f);
		TextAnimator("SUPERSHOT", 0f, 1f);

		GameObject barrel = Prefab("barrel", "Explosion", 0, 0f, 0f, 0.3f);
		KillingExplosion blast = barrel.AddComponent<KillingExplosion>();
		// 1 << 8 is 256 and 1 << 9 is 512, so the mask 768 covers both the enemy and the tiger
		// layers.
		blast.enemyLayer = (1 << EnemyLayer) | (1 << TigerLayer);
		blast.targetX = -5f;
		Scroll(barrel);
		InstantiatingNewExplosionObjects barrels = Make("barrelSpawner", 0f, 0f).AddComponent<InstantiatingNewExplosionObjects>();
		barrels.explosionPrefab = barrel;
		barrels.timeLimit = 4f;

		// The obstacle spawner and both poolers share one object, and that object's transform is
		// the parent for the pooled copies.
		GameObject obstacles = Make("obstacles", 0f, 0f);
		CreatingObstacles creating = obstacles.AddComponent<CreatingObstacles>();
		creating.timeLimit = 3f;
		creating.tempTimeLimit = 6f;
		HurdlesObjectPooler hurdles = obstacles.AddComponent<HurdlesObjectPooler>();
		hurdles.pooledObject = Obstacle("rock", "Hurdles");
		hurdles.pooledAmount = 2;
		hurdles.parent = obstacles.transform;
		Hurdle2Pooler boats = obstacles.AddComponent<Hurdle2Pooler>();
		boats.pooledObject = Obstacle("boat1", "Boat");
		boats.pooledObject1 = Obstacle("boat2", "Boat");
		boats.pooledObject2 = Obstacle("boat3", "Boat");
		boats.pooledAmount = 2;
		boats.parent = obstacles.transform;
		// Only the second and third boat prefabs get lists created here.
		boats.pooledListObject1 = new List<GameObject>();
		boats.pooledListObject2 = new List<GameObject>();

		TextMesh score = Text("score", 3f, 2.6f);
		Make("scoreCalculator", 0f, 0f).AddComponent<ScoreCalculator>().scoreText = score;
		BulletsLeftTextDisplay ammo = Make("ammoTexts", 0f, 0f).AddComponent<BulletsLeftTextDisplay>();
		ammo.noOfBullets = Text("bulletsLeft", 2.6f, -2.6f);
		ammo.totalAmmo = Text("totalAmmo", 3f, -2.6f);
		// Five bullet icons placed 0.04 apart from x 0.64 to 0.80, each with targetAmount set to
		// its index from 1 to 5.
		for (int i = 1; i <= 5; i++) {
			BulletsLeftDisplay icon = Gui("bulletIcon" + i, 0.6f + i * 0.04f, 0.2f, new Rect(0f, 0f, 12f, 24f)).gameObject.AddComponent<BulletsLeftDisplay>();
			icon.bullet = icon.guiTexture;
			icon.targetAmount = i;
		}

		PausingGame pause = Make("pause", 0f, 0f).AddComponent<PausingGame>();
		pause.pausingStuff = Make("pausingStuff", 0f, 0f);
		pause.continueButton = Button("continueButton", 0.5f, 0.6f, "continue", out pause.continueUp, out pause.continueDown);
		pause.menuButton = Button("menuButton", 0.5f, 0.45f, "menu", out pause.menuUp, out pause.menuDown);
		pause.restartButton = Button("restartButton", 0.5f, 0.3f, "restart", out pause.restartUp, out pause.restartDown);
		// The chained assignment parents all three pause buttons under pausingStuff, so
		// deactivating that one object hides them all through activeInHierarchy.
		pause.continueButton.transform.parent = pause.menuButton.transform.parent = pause.restartButton.transform.parent = pause.pausingStuff.transform;
		// Deactivated only after the parenting, so the buttons are inactive in the hierarchy from
		// scene start.
		pause.pausingStuff.SetActive(false);

		HidingScoreGUI hud = Make("hud", 0f, 0f).AddComponent<HidingScoreGUI>();
		hud.scoreGUI = healthBar;
		hud.scoreText = score.gameObject;
		hud.crosshair = crossHair.gameObject;
	}

	static GameObject Make (string name, float x, float y)
	{
		// Every object starts at z 0. Only the camera is moved off that plane.
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0f);
		return obj;
	}

	static GUITexture Gui (string name, float x, float y, Rect inset)
	{
		GUITexture gui = Make(name, x, y).AddComponent<GUITexture>();
		// Each GUI's texture is named after its object, and Show prints that name.
		gui.texture = new Texture(name);
		gui.pixelInset = inset;
		return gui;
	}

	static GUITexture Button (string name, float x, float y, string texture, out Texture up, out Texture down)
	{
		// The inset from -60 to +60 and -20 to +20 centres a 120 by 40 box on the button's
		// position.
		GUITexture button = Gui(name, x, y, new Rect(-60f, -20f, 120f, 40f));
		up = button.texture = new Texture(texture + "Up");
		down = new Texture(texture + "Down");
		return button;
	}

	static TextMesh Text (string name, float x, float y)
	{
		TextMesh text = Make(name, x, y).AddComponent<TextMesh>();
		// Text starts empty. TextAnimator replaces it with the object's name.
		text.text = "";
		return text;
	}

	static Animator TextAnimator (string name, float x, float y)
	{
		TextMesh text = Text(name, x, y);
		text.text = name;
		return text.gameObject.AddComponent<Animator>();
	}

	static GameObject Logo (string name)
	{
		GameObject logo = Make(name, 0f, 0f);
		logo.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return logo;
	}

	static void Sounds ()
	{
		SoundScript sounds = Make("sounds", 0f, 0f).AddComponent<SoundScript>();
		sounds.menuSound = new AudioClip("menuMusic", 30f);
		sounds.inGameSound = new AudioClip("gameMusic", 60f);
		sounds.shotGunSound = new AudioClip("shotGun", 0.4f);
		sounds.explosionSound = new AudioClip("explosion", 1.2f);
		sounds.enemySound = new AudioClip("enemyGun", 0.3f);
		sounds.reloadGun = new AudioClip("reload", 0.8f);
		sounds.emptyGunClip = new AudioClip("emptyGun", 0.2f);
		sounds.tigerAudioClip = new AudioClip("tigerRoar", 1.5f);
	}

	/// <summary>
	/// A prefab: an object that the scene holds inactive, so that it never runs itself, and copies.
	/// </summary>
	static GameObject Prefab (string name, string tag, int layer, float x, float y, float radius)
	{
		GameObject prefab = Make(name, x, y);
		prefab.tag = tag;
		prefab.layer = layer;
		// Each prefab gets a collider of the given radius and an animator. It is deactivated last,
		// so WakeAll and the frame calls skip it.
		prefab.AddComponent<Collider2D>().radius = radius;
		prefab.AddComponent<Animator>();
		prefab.SetActive(false);
		return prefab;
	}

	static void Scroll (GameObject obj)
	{
		ObjectMovementScript movement = obj.AddComponent<ObjectMovementScript>();
		// Every scrolling object moves at speed 0.5 with a direction of -1.
		movement.moveSpeed = 0.5f;
		movement.direction = -1;
	}

	static GameObject Tiger (string name, float x)
	{
		// Tigers sit at y -2 on the tiger layer with radius 0.4, and their health script is handed
		// both the animator and the movement script.
		GameObject tiger = Prefab(name, "Tiger", TigerLayer, x, -2f, 0.4f);
		TigerMovement walk = tiger.AddComponent<TigerMovement>();
		walk.moveSpeed = 0.5f;
		walk.leftTargetLimit = -3f;
		walk.rightTargetLimit = 3f;
		walk.targetLimit = 3f;
		TigerHealth health = tiger.AddComponent<TigerHealth>();
		health.fallYPos = -2.2f;
		health.outXPos = -4.5f;
		health.backSpeed = 1f;
		health.anim = tiger.GetComponent<Animator>();
		health.tigetMoveScript = walk;
		return tiger;
	}

	static GameObject Obstacle (string name, string tag)
	{
		// Obstacles start at x 5. DeactivatingHurdles gets a target of -5 and a reset position of
		// 5.
		GameObject obstacle = Prefab(name, tag, 0, 5f, 1.2f, 0.3f);
		Scroll(obstacle);
		DeactivatingHurdles deactivating = obstacle.AddComponent<DeactivatingHurdles>();
		deactivating.targetXPos = -5f;
		deactivating.resetXPos = 5f;
		return obstacle;
	}

	static ResettingBackGround Background (string name, float x)
	{
		GameObject piece = Make(name, x, 0f);
		Scroll(piece);
		// Both background pieces start with the sprite "path", and DifferentPaths is given "path1"
		// and "path2".
		piece.AddComponent<SpriteRenderer>().sprite = new Sprite("path");
		DifferentPaths paths = piece.AddComponent<DifferentPaths>();
		paths.targetXPos = -8f;
		paths.image1 = new Sprite("path1");
		paths.image2 = new Sprite("path2");
		ResettingBackGround resetting = piece.AddComponent<ResettingBackGround>();
		resetting.targetXPos = -8f;
		resetting.deltaDistance = 8f;
		resetting.resetXPos = 8f;
		return resetting;
	}
}
