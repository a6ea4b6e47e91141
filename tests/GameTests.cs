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

	[Fact]
	public void HoldingRightInLevel1ReachesTheGoalCountingCheckpoints () {
		Play ("1", "click Level1", "2", "hold right");
		string score = null;
		for (int i = 0; i < 600 && Scene == "Level1"; i++) {
			score = Get<Text> ("Score").text;
			Engine.Frame ();
		}
		Assert.Equal (("3", "Level2", 1), (score, Scene, PlayerPrefs.GetInt ("LevelPassed")));
	}
}
