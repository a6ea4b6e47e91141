using UnityEngine;

public class CameraFocus : MonoBehaviour {
	/// <summary>
	/// Camera x is clamped to xMin..xMax and y to yMin..yMax. For example, with the ball at x 12
	/// and xMax 10, the camera stays at 10.
	/// </summary>
	public float xMax;
	public float yMax;
	public float xMin;
	public float yMin;
	/// <summary>
	/// This is found by the name Ball in Start, and the camera's own z is kept.
	/// </summary>
	private Transform target;
	// Use this for initialization
	void Start () {
		//target = ball object
		target = GameObject.Find("Ball").transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		//Update the game camera with new position
		//motion is clampped between xmin and xmax 
		//these values are from the object (Ball)..clamp limits the camera view between the max and min coordinate
		//cameraying the balls position
		transform.position = new Vector3( Mathf.Clamp(target.position.x,xMin,xMax),
		                                 Mathf.Clamp(target.position.y,yMin,yMax),
		                                 transform.position.z
		                                )
		;
	
	}
}
