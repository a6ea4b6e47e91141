using UnityEngine;

public class Bullet : MonoBehaviour {
	// Use this for initialization
	public float speed;
	//physics attributes for the bullet
	private Rigidbody2D Rigid2D;
	//store the origin (vector AB) of the bullet
	private Vector2 direction;
	void Start () {//triggered upon intantiatioj
		Rigid2D = GetComponent<Rigidbody2D>();
	
	}
	
	// Update is called once per frame
	//on every frame
	void Update () {
		// Velocity is overwritten every frame, so gravity and collisions cannot bend the path.
		Rigid2D.velocity = direction *speed;//speed of the bullet..not the physics itse

	}
	/// <summary>
	/// Call this right after Instantiate; until then direction is zero and the bullet stays still.
	/// </summary>
	public void initialize(Vector2 direction){//initalize where it moves
	this.direction = direction;
	}
	private void OnBecameInvisible(){//triggered whenever the bullet leaves the camera view
		Destroy (gameObject);
	}
}
