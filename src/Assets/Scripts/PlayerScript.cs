using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region
	void OnTriggerEnter2D(Collider2D col){
		
		#region
		if (col.gameObject.tag == "Player") {
			// Any object tagged Player that enters this trigger wins the level through the shared
			// instance.
			LevelControllerScript.Instance.GameWin();
		}
		#endregion
	}
	#endregion
		}
