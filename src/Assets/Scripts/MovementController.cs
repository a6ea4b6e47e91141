using UnityEngine;
//creqated to handle bool values of when a ui element is pushed...in this case for the ball0
public class MovementController : MonoBehaviour {
	//Vector2 values hold booleans for movement
	//vector 2 is 2D vector frame...or entity moving through a 2D plane
	public Vector2 movement = new Vector2();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	//if a button with a push event pertaining to this script is pressed in UI..handle bool
	void Update () {
	// Right wins if both are held. x is zeroed only on the frame a key is released, so otherwise
	// the value set by a touch button is kept.
	if(Input.GetKey("right"))
		{
			movement.x =1f;
		}
		else if (Input.GetKey("left"))
		{
			movement.x =-1f;
		}
		else if (Input.GetKeyUp("right") || Input.GetKeyUp("left"))
		{
			movement.x =0f;
		}
		// Same rules for y, with up beating down.
		if(Input.GetKey("up"))
		{
			movement.y=1f;
		}else if (Input.GetKey("down"))
		{
			movement.y =-1f;
		}else if (Input.GetKeyUp("up") || Input.GetKeyUp("down"))
		{
			movement.y =0f;
		}
		
		
	}
	#region temp
	#endregion
}
