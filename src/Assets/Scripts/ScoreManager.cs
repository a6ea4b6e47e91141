using UnityEngine;

public class ScoreManager : MonoBehaviour {
	//Create instantiated game object and have it passed to UI Manager (or vis versa)
	//Game object script that contains game score
	public static ScoreManager instance;
	//number that equals distance traveled
	public int score;
	#region Temp
	void Awake(){
		// The first instance is kept. Later copies stay alive but are never reached through
		// instance.
		if (instance == null) {
			instance = this;
		}
	}
	#endregion
	#region
	// Use this for initialization
	void Start () {
		score = 0;
		// Resets the saved Score each time the scene starts; HighScore is kept.
		PlayerPrefs.SetInt ("Score", 0);
	
	}
	#endregion
	#region
	// Update is called once per frame
	void Update () {
	
	}
	#endregion
	/////Func to increment (as in distnace counter when traveled by players object (Ball))
	#region
	public void IncrementScore (){
		score ++;
	}
	//Method to added to and compared with high score if erquired
	public void StopScore()
	{
		// Saves this run's score. HighScore changes only when it is beaten, or when none is stored
		// yet.
		PlayerPrefs.SetInt ("Score", score);
		//check to see if high-score exists
		if (PlayerPrefs.HasKey ("HighScore")) {
						//high-score exist so check to see if it is greater than the current score of the run
						if (score > PlayerPrefs.GetInt ("HighScore")) {
								//this run greater than high-score...current highscore replaced and sets new high-score since there is a new one
								PlayerPrefs.SetInt ("HighScore", score);
						}
				}
		//If their is no high-score...empty list..set it to current score..else overwrites
		else {
			PlayerPrefs.SetInt("HighScore", score);
				}
	}
	#endregion

	} 
