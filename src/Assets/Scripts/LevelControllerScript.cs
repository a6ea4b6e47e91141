using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LevelControllerScript : MonoBehaviour {
		//Create instance 
		public static LevelControllerScript Instance;
	//Global scene var
	public int SceneIndex;
	public int LevelPassed;
		
		// Use this for initialization
		void Start(){
			//destory extra instances 

			if (Instance == null) {
			// The first instance to run Start is kept. A later copy destroys its GameObject but
			// still finishes this Start.
			Instance =this;//this(itself)
				}
			else if(Instance != null)
			{
				Destroy(gameObject);
			}

			//assign scene index (instatiate)
			SceneIndex = SceneManager.GetActiveScene ().buildIndex;
			// Returns 0 when nothing has been saved yet.
			LevelPassed = PlayerPrefs.GetInt("LevelPassed");

		}
		
		// Update is called once per frame
		void Update () {
			
		}

		public void GameWin()
		{
			// Build index 3 counts as the last level and returns to Menu after one second.
			if (SceneIndex == 3) {
						Invoke ("Menu", 1f);
				} else 
			{
				//Save the level from being replayed inless the reset button is pushed
				if(LevelPassed < SceneIndex)
				{
					// The saved value only ever rises, so replaying an earlier level never lowers
					// it.
					PlayerPrefs.SetInt("LevelPassed",SceneIndex);

				}

				Invoke ("LoadNextScene", 0f);
			}
				
		}

		
		void LoadNextScene()
		{
			// The next level is the next build index.
			SceneManager.LoadScene (SceneIndex + 1);

				}
		void Menu()
		{
			SceneManager.LoadScene ("Menu");
		}
	} 
