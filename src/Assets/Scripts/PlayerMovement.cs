using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	//Player Movement Physics
	private Rigidbody2D rb;
	//player controller
	private MovementController _Movement;
	//bool
	private bool GameOver;
	//Some Physics vars, this one is speed var when changing direction
	public float speed=10f;
	//jetpack speed var
	public float FlySpeed=3f;
	//max player lateral velocity
	public float MaxVelocityX=3f;
	//max player vertical velocity (high value for jetpack)
	public float MaxVelocityY=3f;
	#region 
	// Use this for initialization
	void Awake () {

		// Rigidbody2D and MovementController must be on this same object.
		rb = GetComponent<Rigidbody2D>();
		_Movement = GetComponent<MovementController>();



		}
	#endregion
	#region
	void Start () {
		//Create some reference to rb instatiated
		rb = GetComponent<Rigidbody2D>();
		GameOver = false;
	
	}
	#endregion
	#region
	// Update is called once per frame
	void Update () {
		float force = 0f;//for Xcomp
		float forceVertical = 0f;//for Ycomp
		float velocityX = Mathf.Abs (rb.velocity.x);
		// The limits compare magnitudes, so they apply in both directions.
		float velocityY = Mathf.Abs (rb.velocity.y);
		//Velocioty cots put in to keep ball from bouncing when button is pushed when it is already moving at speeds possable
		//these checks are false is no button is being pushed
		//track the magnitudes of the components of the 2D vectors Movement and inialize new vectors of same magnitude for rb vector
		if (_Movement.movement.x != 0f && velocityX < MaxVelocityX) {
			// Force is added only while the speed is below MaxVelocityX. At or above it the ball
			// coasts and is not braked.
			force =speed * _Movement.movement.x;//Force changes
			}
			if (_Movement.movement.y != 0f && velocityY<MaxVelocityY) {
						forceVertical = speed *_Movement.movement.y;//Same Func but wih y axes incorporated (jetpack when y axes true)
						// This sets vy directly, to 10 with the defaults, and the same value is
						// also added as force below. Because 10 exceeds MaxVelocityY of 3, no new
						// boost comes until vy drops below 3.
						rb.velocity = new Vector2(rb.velocity.x,forceVertical);//...Have to consiner speed and cap max velocity..dont want player to smash through roof
				}
			//AddForce similar to torque of a rigid body...pass x components and y components its velocity as vector components to whatever physics it has
			//in order to translate it into its x and y axis
			rb.AddForce (new Vector2(force,forceVertical));
		}
	#endregion

		void OnTriggerEnter2D(Collider2D col){
			//If Player hits a kill trigger/object
			//Slap down the game over screen and ask if they want to play again or goto menu
			#region
			if(col.gameObject.tag =="Kill")
			{
				// This must come before the ScoreChecker check so that GameOver blocks scoring
				// from the same contact onward.
				UiManager.instance.GameOverHappens();
				GameOver = true;
			}
	#endregion

			//UI element to show once within a certain area
	#region 
	if(col.gameObject.tag =="Go")
			{
				UiManager.instance.GoThereHappens();
				
			}
	#endregion
			//Increment player score based off of distance covered 
	#region 
	if (col.gameObject.tag == "ScoreChecker" && !GameOver) {
			// Each ScoreChecker entered adds one point, until a Kill trigger.
			ScoreManager.instance.IncrementScore();
				}
	#endregion

	#region
	if(col.gameObject.tag =="Kill")
		{
			// Disabling the object stops its Update and any later triggers.
			gameObject.SetActive(false);
		}
		if(col.gameObject.tag =="Pass")
		{
			gameObject.SetActive(true);
				}
	#endregion
		
	}
	#region temp

	#endregion
}
