// The host's part: the build's scenes, each scene's objects made in code, a player's typed commands, the scene printed as text.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Open builds the menu through one engine frame; nothing is printed until the first command.
Game.Open ();
// The frame in Open ends by building the scene and calling Awake, so this extra frame gives the
// menu scripts their Start and first Update before the first printout.
Console.WriteLine (Game.Command ("1"));
for (string line; (line = Console.ReadLine ()) != null;)
	Console.WriteLine (Game.Command (line));

public static class Game {
	const string Help = "commands: N (run N frames), hold KEY / release KEY (right, left, up, down), press NAME / lift NAME (Left, Right, Jump), click NAME (a button)";

	public static void Open () {
		SceneManager.scenes = new[] { "Menu", "Level1", "Level2", "Level3" };
		// Array positions are the layer numbers, so Build puts the hurdle on layer 1 and the rock
		// on layer 2.
		LayerMask.names = new[] { "Default", "Hurdel", "EnemyLayer" };
		// Removing first keeps Build registered once when Open runs again, as each test does, so a
		// scene is never built twice.
		SceneManager.sceneLoaded -= Build;
		SceneManager.sceneLoaded += Build;
		SceneManager.LoadScene ("Menu");
		// LoadScene only queues the menu; this frame marks every existing object destroyed, then
		// opens the scene, calls Build and wakes the new scripts.
		Engine.Frame ();
	}

	public static string Command (string line) {
		// Splits at the first space only, so "click Level1" gives the command and a name that may
		// itself hold spaces; a blank line gives one empty word and falls through to Help.
		var words = line.Trim ().Split (' ', 2);
		var name = words.Length > 1 ? words[1] : "";
		// Null when no active object has the name, which the null checks below turn into doing
		// nothing.
		var target = GameObject.Find (name);
		switch (words[0]) {
		case "hold": Input.held.Add (name); break;
		case "release": Input.held.Remove (name); break;
		case "press": target?.GetComponent<IPointerDownHandler> ()?.OnPointerDown (new PointerEventData ()); break;
		case "lift": target?.GetComponent<IPointerUpHandler> ()?.OnPointerUp (new PointerEventData ()); break;
		case "click":
			var button = target?.GetComponent<Button> ();
			// A missing or locked button runs nothing and returns the scene with a note.
			if (button == null || !button.interactable)
				return "no button " + name + " to click\n" + Print ();
			button.onClick ();
			break;
		default:
			// Any other first word must be a frame count; zero or a negative number runs no frame
			// and only prints.
			if (!int.TryParse (words[0], out int frames))
				return Help;
			for (int i = 0; i < frames; i++)
				Engine.Frame ();
			break;
		}
		return Print ();
	}

	static string Print () {
		// Example line: the ground prints as "Ground (50, -0.5)", its name and transform, since
		// its collider adds an empty string.
		return $"{SceneManager.GetActiveScene ().name} time {Time.time:0.00}\n  " + string.Join ("\n  ", Engine.objects.Where (g => g.activeSelf));
	}

	/// <summary>
	/// A collider is made only for a positive width, as a trigger unless told otherwise.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, string tag = "Untagged", float width = 0, float height = 0, bool trigger = true) {
		var g = new GameObject (name) { tag = tag };
		g.transform.position = new Vector3 (x, y, 0);
		if (width > 0) {
			var collider = g.AddComponent<Collider2D> ();
			collider.size = new Vector2 (width, height);
			collider.isTrigger = trigger;
		}
		return g;
	}

	static T Add<T> (string name, float x = 0, float y = 0) where T : Component, new() {
		return Make (name, x, y).AddComponent<T> ();
	}

	static Button Button (string name, Action click) {
		var button = Add<Button> (name);
		button.onClick = click;
		return button;
	}

	/// <summary>
	/// Runs on each scene load: every scene gets music, the menu (build index 0) gets only buttons,
	/// levels share the ground, ball, camera, UI and zones, and only Level1 gets enemies.
	/// </summary>
	static void Build (Scene scene) {
		var music = Add<AudioFile> ("Music");
		music.MusicSource = music.gameObject.AddComponent<AudioSource> ();
		// With a three-second clip, isPlaying turns false 180 frames after each Play at normal
		// time scale.
		music.MusicClip = new AudioClip { name = "silence", length = 3 };
		if (scene.buildIndex == 0) {
			var menu = Add<MenuController> ("MenuController");
			Button ("Level1", () => menu.LoadLevel (1));
			menu.Level2 = Button ("Level2", () => menu.LoadLevel (2));
			menu.Level3 = Button ("Level3", () => menu.LoadLevel (3));
			Button ("Reset", menu.ResetGame);
			return;
		}
		// Spans x -10 to 110 with its top at y 0; the ball at y 0.5 rests on it without
		// overlapping, since |0.5 - -0.5| * 2 = 2 is not below 1 + 1.
		Make ("Ground", 50, -0.5f, "Ground", 120, 1, false);
		var ball = Make ("Ball", 0, 0.5f, "Player", 1, 1, false);
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<MovementController> ();
		ball.AddComponent<PlayerMovement> ();
		ball.AddComponent<Player> ();
		var focus = Add<CameraFocus> ("Camera");
		focus.xMax = 30;
		focus.yMax = 10;
		focus.gameObject.AddComponent<Camera> ();
		Add<ScoreManager> ("ScoreManager");
		var ui = Add<UiManager> ("UiManager");
		ui.GameScore = Add<Text> ("Score");
		ui.GameOverPanel = Make ("GameOverPanel");
		ui.HighScoreValue = ui.GameOverPanel.AddComponent<Text> ();
		ui.GoThere = Make ("GoThere");
		ui.Go = ui.GoThere.AddComponent<Text> ();
		ui.Go.text = "go there";
		Add<LevelControllerScript> ("LevelController");
		var pause = Add<Pause> ("Pause");
		pause.gameObject.AddComponent<Button> ().onClick = pause.OnPauseGame;
		Button ("Menu", ui.GotoMenu);
		foreach (var name in new[] { "Left", "Right", "Jump" })
			Add<JoyStick> (name);
		// Three checkers at x 4, 8 and 12, giving the score of 3 that the first test expects after
		// a run to the goal.
		for (int x = 4; x <= 12; x += 4)
			Make ("ScoreChecker", x, 2, "ScoreChecker", 0.5f, 4);
		Make ("Go", 16, 2, "Go", 0.5f, 4);
		Make ("Kill", -3, 2, "Kill", 0.5f, 4);
		// In Level2 the goal is untagged and carries PlayerScript, and a ledge at height 8 holds
		// EndLEvel instead.
		var goal = Make ("Goal", 20, 2, scene.buildIndex == 2 ? "Untagged" : "EndLevel", 0.5f, 4);
		if (scene.buildIndex == 2) {
			goal.AddComponent<PlayerScript> ();
			Make ("Ledge", 0, 8, "Untagged", 4, 1).AddComponent<EndLEvel> ();
		}
		if (scene.buildIndex != 1)
			return;

		var spider = Make ("Spider", -6, 0.5f, "Untagged", 1, 1, false);
		spider.transform.localScale.x = -1;
		// A second, trigger box 1.2 high reaches 0.1 below the body, so it overlaps the ground
		// while the spider rests there: 2 * 1 < 1.2 + 1.
		var feet = spider.AddComponent<Collider2D> ();
		feet.size = new Vector2 (1.2f, 1.2f);
		feet.isTrigger = true;
		spider.AddComponent<Rigidbody2D> ();
		spider.AddComponent<Animator> ();
		spider.AddComponent<CrawlerJumper> ();
		// An inactive template: Find skips it, and Instantiate's copies come out active in this
		// engine.
		var bullet = Make ("Bullet", 0, 0, "Untagged", 0.2f, 0.2f);
		bullet.SetActive (false);
		bullet.AddComponent<Rigidbody2D> ().gravityScale = 0;
		bullet.AddComponent<Bullet> ().speed = 5;
		bullet.AddComponent<BulletDestroy> ();
		spider.AddComponent<SpiderFire> ().Bullet = bullet;

		var bird = Add<BirdPossition> ("Bird", 10, 6);
		bird.startpos = Make ("BirdStart", 8, 6).transform;
		bird.endpos = Make ("BirdEnd", 12, 6).transform;
		Make ("Hurdle", 10, 8, "Untagged", 1, 1).layer = LayerMask.NameToLayer ("Hurdel");
		var walker = Add<ChangeDirection> ("Walker", 14, 3);
		walker.StartPos = Make ("WalkerStart", 12, 3).transform;
		walker.EndPos = Make ("WalkerEnd", 16, 3).transform;
		Make ("Rock", 14, 5, "EnemyLayer", 1, 1).layer = LayerMask.NameToLayer ("EnemyLayer");
	}
}
