using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UiManager : MonoBehaviour {
	//unity interface ...specifially the display screens of the unity engine.
	//UI manager script is stored in the object hold refs to these global UI displays and performs manipulations and assignments to them as they please...
	//Create game object reference
	public static UiManager instance;
	//Uitext reference...used for displaying data like stats,scores,hp ect..usually constant
	public Text GameScore;
	//game object reference to be used when ded
	public GameObject GameOverPanel;
	//high score var data IntObj ref
	public Text HighScoreValue;
	//telegraph to gamer game is coming to a close
	public GameObject GoThere;
	public Text Go;
	#region Temp
	void Awake(){
		//singleton
		if (instance == null) {
			// The first copy wins. Later copies keep running but are not reached through instance.
			instance = this;
		}
	}
	#endregion
	///Turn certain intefaces on and off
	#region
	// Use this for initialization
	void Start () {
		GameOverPanel.SetActive (false);
		GoThere.SetActive (false);
	}
	#endregion
	#region
	// Update is called once per frame
	void Update () {
		// Needs ScoreManager.instance to be set. The score is redrawn every frame, even while
		// paused.
		GameScore.text = ScoreManager.instance.score.ToString();
	}
	#endregion
	public void GoThereHappens(){
		GoThere.SetActive (true);
	}
	#region
	public void GameOverHappens(){
		//turn the game over ui on and Finilize High score if reached/=>
		GameOverPanel.SetActive (true);
						// This is read before StopScore updates it, so the panel shows the best
						// from earlier runs, or 0 if none is saved.
						HighScoreValue.text = PlayerPrefs.GetInt ("HighScore").ToString ();
						ScoreManager.instance.StopScore ();//stop score counter ie score.incrememt()
		}
	#endregion
	//used to go back to the mainmenu at any point even if a level has not been won
	public void GotoMenu()
	{
		// Loads by name, so a scene called Menu must be in the build.
		SceneManager.LoadScene ("Menu");
	}
	}
