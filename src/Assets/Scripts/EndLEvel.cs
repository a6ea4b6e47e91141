using UnityEngine;
using UnityEngine.SceneManagement;

public class EndLEvel : MonoBehaviour {
	// Use this for initialization
	////Created for when the player reaches the ledge of a level
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D col)//On collission with the trigger
	{
		#region
		if (col.gameObject.tag == "Player") {
			
			// Loads by name, so Level3 must be in the build; the current scene is replaced.
			SceneManager.LoadScene("Level3");//If the game object tag is a player go to level 3. / Handeled by instatiation of the prepared scene
		}
		#endregion
		

}
}
