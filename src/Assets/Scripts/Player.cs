using UnityEngine;

public class Player : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		//Tells to gameObject the ball collided with that if the ball object collides with a specified end tags gameobject trigger its assigned event
		//in this case LevelControllerScript.GameWin()
		if (col.gameObject.tag == "EndLevel") {
			// Needs a LevelControllerScript in the scene whose Start has already run; otherwise
			// Instance is null.
			LevelControllerScript.Instance.GameWin();//limited to singleton instance of game
				}
	}
}
