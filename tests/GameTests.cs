/*
 * Drives the example game through Game.Command and Engine.Frame and checks the scene, components
 * and saved PlayerPrefs afterwards. The constructor wipes saved values, time scale and held keys
 * and reopens the menu, so each test starts from a fresh scene. Each frame is a sixtieth of a
 * second at time scale 1, so 120 frames mean two seconds.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// the engine is one static world
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Input.held.Clear ();
		Game.Open ();
	}

	static string Scene { get { return SceneManager.GetActiveScene ().name; } }
	static GameObject Find (string name) { return GameObject.Find (name); }
	static T Get<T> (string name) { return Find (name).GetComponent<T> (); }
	static void Play (params string[] commands) { foreach (var command in commands) Game.Command (command); }
	/// <summary>
	/// Checks before each frame, so it stops as soon as the condition holds or after the given
	/// number of frames.
	/// </summary>
	static void Until (Func<bool> done, int frames) { for (int i = 0; i < frames && !done (); i++) Engine.Frame (); }
	/// <summary>
	/// LoadScene only queues; the first frame opens the level and calls Awake, the second runs
	/// Start and Update.
	/// </summary>
	static void Level (int index) { SceneManager.LoadScene (index); Play ("2"); }
	/// <summary>
	/// Moving the ball to x 20 puts it inside the goal trigger, so the next frame reports the
	/// overlap.
	/// </summary>
	static void Win () { Find ("Ball").transform.position.x = 20; Play ("2"); }
	/// <summary>
	/// Sets the score first so the high score can be checked, then rolls left for 90 frames into
	/// the Kill zone at x -3.
	/// </summary>
	static void Die (int score) { ScoreManager.instance.score = score; Play ("hold left", "90"); }
	static (string, int, int) GameOver () { return (Get<Text> ("GameOverPanel").text, PlayerPrefs.GetInt ("Score"), PlayerPrefs.GetInt ("HighScore")); }

	[Fact]
	public void HoldingRightInLevel1ReachesTheGoalCountingCheckpoints () {
		Play ("1", "click Level1", "2", "hold right");
		string score = null;
		// Reads the score before each frame, so the last value is the one shown in Level1 before
		// the switch destroys its Score text.
		for (int i = 0; i < 600 && Scene == "Level1"; i++) {
			score = Get<Text> ("Score").text;
			Engine.Frame ();
		}
		Assert.Equal (("3", "Level2", 1), (score, Scene, PlayerPrefs.GetInt ("LevelPassed")));
	}

	[Fact]
	public void ArrowKeysPushTheBallUpToMaxVelocityXAndLiftIt () {
		Level (1);
		var ball = Get<Rigidbody2D> ("Ball");
		Play ("hold right", "120");
		Assert.InRange (ball.velocity.x, 2.8f, 3.2f);
		Play ("hold up", "1");
		Assert.InRange (ball.velocity.x, 2.8f, 3.2f);
		Play ("29");
		Assert.True (ball.transform.position.y > 1);
		var controller = Get<MovementController> ("Ball");
		Play ("release right", "release up", "1");
		Assert.Equal ((0f, 0f), (controller.movement.x, controller.movement.y));
	}

	[Fact]
	public void OnScreenButtonsSetAndClearTheMovement () {
		Level (1);
		var controller = Get<MovementController> ("Ball");
		Play ("press Left", "press Jump", "1");
		Assert.Equal ((-1f, 1f), (controller.movement.x, controller.movement.y));
		Play ("lift Left", "lift Jump");
		Assert.Equal ((0f, 0f), (controller.movement.x, controller.movement.y));
	}

	[Fact]
	public void CameraFollowsTheBallWithinItsBounds () {
		Level (1);
		Transform ball = Find ("Ball").transform, camera = Find ("Camera").transform;
		Play ("hold right", "120");
		Assert.Equal (ball.position.x, camera.position.x, 0.1);
		ball.position.x = 40;
		Play ("1");
		Assert.Equal (30, camera.position.x);
	}

	[Fact]
	public void KillEndsTheGameAndKeepsTheHighestScore () {
		Level (1);
		Die (3);
		Assert.Null (Find ("Ball"));
		// The panel shows the high score as it stood before the death, while HighScore keeps the
		// larger: 0 then 3, 3 kept over 1, 5 replacing 3.
		Assert.Equal (("0", 3, 3), GameOver ());
		Level (1);
		Die (1);
		Assert.Equal (("3", 1, 3), GameOver ());
		Level (1);
		Die (5);
		Assert.Equal (("3", 5, 5), GameOver ());
	}

	[Fact]
	public void GoSignShowsInTheGoZone () {
		Level (1);
		Assert.Null (Find ("GoThere"));
		// From x 15 the ball reaches the Go zone at x 16 within the 30 frames.
		Find ("Ball").transform.position.x = 15;
		Play ("hold right", "30");
		Assert.NotNull (Find ("GoThere"));
	}

	[Fact]
	public void WinningSavesProgressOnceAndLevel3GoesBackToMenuAfterOneSecond () {
		Level (2);
		Win ();
		Assert.Equal (("Level3", 2), (Scene, PlayerPrefs.GetInt ("LevelPassed")));
		Level (1);
		// Winning Level1 after Level2 leaves LevelPassed at 2, so progress is not lowered.
		Win ();
		Assert.Equal (("Level2", 2), (Scene, PlayerPrefs.GetInt ("LevelPassed")));
		Level (3);
		Win ();
		// Level3's win waits a second: still Level3 after 52 frames, the menu by 67.
		Play ("50");
		Assert.Equal ("Level3", Scene);
		Play ("15");
		Assert.Equal (("Menu", 2), (Scene, PlayerPrefs.GetInt ("LevelPassed")));
	}

	[Fact]
	public void LedgeLoadsLevel3 () {
		Level (2);
		Play ("hold up");
		Until (() => Scene != "Level2", 300);
		Assert.Equal ("Level3", Scene);
	}

	[Theory]
	[InlineData (0, false, false)]
	[InlineData (1, true, false)]
	[InlineData (2, true, true)]
	public void MenuUnlocksLevelsByProgress (int passed, bool level2, bool level3) {
		PlayerPrefs.SetInt ("LevelPassed", passed);
		Play ("1");
		Assert.Equal ((level2, level3), (Get<Button> ("Level2").interactable, Get<Button> ("Level3").interactable));
		Play ("click Level" + (passed + 1), "1");
		Assert.Equal ("Level" + (passed + 1), Scene);
	}

	[Fact]
	public void ResetWipesProgressAndLocksTheLevels () {
		PlayerPrefs.SetInt ("LevelPassed", 2);
		// After Reset, Level2 is locked, so the click only returns a note and the menu stays.
		Play ("1", "click Reset", "click Level2", "1");
		Assert.Equal (("Menu", false, false, false), (Scene, PlayerPrefs.HasKey ("LevelPassed"), Get<Button> ("Level2").interactable, Get<Button> ("Level3").interactable));
	}

	[Fact]
	public void PauseStopsTheGameUntilClickedAgain () {
		Level (1);
		var ball = Find ("Ball").transform;
		Play ("hold right", "30", "click Pause");
		var paused = (ball.position.x, Time.time);
		Play ("60");
		// An unchanged Time.time means deltaTime, timeScale / 60 in the engine, is zero while
		// paused.
		Assert.Equal (paused, (ball.position.x, Time.time));
		Play ("click Pause", "10");
		Assert.True (ball.position.x > paused.x);
	}

	[Fact]
	public void MenuButtonGoesBackToTheMenu () {
		Level (1);
		Play ("click Menu", "1");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void SpiderJumpsToAttackUntilItLandsOnGround () {
		Level (1);
		var spider = Get<Animator> ("Spider");
		Until (() => spider.GetBool ("Attack"), 420);
		Assert.True (Get<Rigidbody2D> ("Spider").velocity.y > 0);
		Until (() => !spider.GetBool ("Attack"), 180);
		Assert.False (spider.GetBool ("Attack"));
	}

	[Fact]
	public void SpiderBulletFliesWhereTheSpiderFacesUntilOutOfViewOrOnAnEnemy () {
		Level (1);
		Until (() => Find ("Bullet") != null, 420);
		var bullet = Find ("Bullet").transform;
		float x = bullet.position.x;
		Play ("2");
		// The bullet moves left at 5 per second: 2 frames of 1/60 second move it 2 * 5 / 60, about
		// 0.167.
		Assert.Equal (x - 2 * 5 / 60f, bullet.position.x, 0.001);
		Play ("30");
		// Uses the engine's ==, which treats a destroyed object as null.
		Assert.True (bullet == null);
		Until (() => Find ("Bullet") != null, 420);
		bullet = Find ("Bullet").transform;
		// Puts the rock 1.5 to the left of the bullet, on its path.
		Find ("Rock").transform.position = new Vector3 (bullet.position.x - 1.5f, bullet.position.y, 0);
		Play ("15");
		Assert.True (bullet == null);
	}

	[Theory]
	[InlineData ("Bird", "Hurdle")]
	[InlineData ("Walker", "Rock")]
	public void TurnsOnlyWhenNothingOfItsLayerLiesOnItsLine (string turner, string obstacle) {
		Level (1);
		var turning = Find (turner).transform;
		float facing = turning.localScale.x;
		Play ("1");
		// One frame flips the facing; with the obstacle moved onto it, three more frames keep it.
		Assert.Equal (-facing, turning.localScale.x);
		Find (obstacle).transform.position = turning.position;
		Play ("3");
		Assert.Equal (-facing, turning.localScale.x);
	}

	[Fact]
	public void MusicStartsAgainWhenItsClipEnds () {
		// 200 frames outlast the 3-second clip (180 frames), so playing here means the music was
		// started again.
		Play ("200");
		Assert.True (Get<AudioSource> ("Music").isPlaying);
	}
}
