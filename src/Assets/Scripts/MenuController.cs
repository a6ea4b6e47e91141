using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour {
	//Variables and methods created to deal with the main menu and its functions
	//Reference vars to game levels
	public UnityEngine.UI.Button Level2;
	public UnityEngine.UI.Button Level3;
	private int LevelPassed;
	// Use this for initialization
	void Start () {
		//Assign Value
		LevelPassed = PlayerPrefs.GetInt ("LevelPassed");
		//No levels unlovked untill a level has been passed (level button not interactable)
		Level2.interactable = false;
		Level3.interactable = false;

		//Switch Controller
		switch(LevelPassed)
		{
		// A LevelPassed of 0, or any value above 2, leaves both buttons locked.
		case 1:
			Level2.interactable = true;
			break;
		case 2:
			Level2.interactable = true;
			Level3.interactable = true;
			break;
				}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void LoadLevel(int Level)//take parameter and go to that level
	{
		// Takes a build index, not a scene name.
		SceneManager.LoadScene (Level);
	}

	public void ResetGame()//Delete all game progress and reset ui buttons to non-interactable
	{
		// This clears every PlayerPrefs key, including Score and HighScore.
		PlayerPrefs.DeleteAll ();
		Level2.interactable = false;
		Level3.interactable = false;
	}


}
