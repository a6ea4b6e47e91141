using UnityEngine;
using System.Collections;

	public class CrawlerJumper : MonoBehaviour {
		//Physics attribute for the spider
		private Rigidbody2D rb;
		//animator attribute (object holding an animator controller)
		private Animator anim;
		//amount of spider velocity vertical component
		public float ForceY;
		//amount of time spider his in "control mode (indefinetly)
		public float Delay;
		// Use this for initialization
		//object instantiated 
		void Awake(){
			//set it
			rb = GetComponent<Rigidbody2D> ();
			//set it
			anim = GetComponent<Animator> ();
		}
		void Start () {
			StartCoroutine (Attack ());//"A coroutine is like a normaal function, but instead of blocking code execution until its job is done, it can "bail out" mid executin to let other code run.
			//Co-routines are a powerful tool. You can use them for all kinds of purposes, including delays and timed sequences")
		}
		
		// Update is called once per frame
		void Update () {
			
		}

		IEnumerator Attack () {
			// The int overload of Random.Range excludes the maximum, so the wait is a whole 2 to 6
			// seconds.
			Delay = Random.Range(2,7);//ai delay time
			yield return new WaitForSeconds (Delay); //hold here before moving to next block
			// This is also the int overload, so the jump force is a whole number from 250 to 549.
			ForceY = Random.Range(250,550);//force of jump
			rb.AddForce (new Vector2(0, ForceY));
			anim.SetBool ("Attack", true);
			// Attack stays true for at least 0.7 s, and only entering a Ground-tagged trigger sets
			// it back to false.
			yield return new WaitForSeconds (0.7f);
			// Each pass starts a new coroutine, so the loop runs until this object is disabled or
			// destroyed.
			StartCoroutine(Attack());//put method here back to start
		}

		void OnTriggerEnter2D(Collider2D col)//Use this method if the object is a trigger.If the spider is on the ground tell it to walk again.
		{
			if (col.tag == "Ground") {
				anim.SetBool ("Attack", false);

			}
		}
	}
