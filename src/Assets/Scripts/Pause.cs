using UnityEngine;

public class Pause : MonoBehaviour {

	public bool pause;


	// Use this for initialization
	void Start () {
		pause = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnPauseGame(){
		// With timeScale at 0, physics and WaitForSeconds stop, but Update keeps running.
		pause = !pause;//pause game time
		if (pause == false) {
			Time.timeScale = 1f;//Play the game
				}
		else if (pause == true) {
				Time.timeScale = 0f;//Pause the game

		
		}

}
}
