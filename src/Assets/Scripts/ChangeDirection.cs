using UnityEngine;

public class ChangeDirection : MonoBehaviour {
	//Trigger points
	public Transform StartPos;
	public Transform EndPos;
	private bool collision;

	// Use this for initialization
	void Start () {
	
	}
	//Response ...Positions of both triggers determines when things are hit by what
	void Update () {
		// Flips the sprite on every frame that the line between StartPos and EndPos touches
		// nothing on the EnemyLayer layer.
		collision = Physics2D.Linecast(StartPos.position, EndPos.position, 1 << LayerMask.NameToLayer("EnemyLayer"));
		//triggers are in front of and behind the object
		//layer is assinged..provides info if it is hit by the character controlled object ect..in other words it checks for the proper object...
		//in this case it determines when an enemy is hit
		//Triggers are cast between triggers
		if (collision == false) {
			// Toggles between 1 and -1, and any other x scale becomes 1.
			Vector3 temp = transform.localScale;
			//Flipping enemy sprite 
			if(temp.x ==1)
			{
				temp.x = -1;
			} else {
				temp.x=1;		}

			transform.localScale = temp;

				}
	
	}
}
