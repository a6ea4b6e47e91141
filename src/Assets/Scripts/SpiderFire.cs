using UnityEngine;
using System.Collections;

public class SpiderFire : MonoBehaviour {
	//Created object reference...spawned open random intervals of time defined by delay
	//this bullet spanwer was standardized for the spiders only
	public GameObject Bullet;
	//Var definines how long to wait before each bullet is spawned
	public float Delay;
	// Use this for initialization
	void Start () {
		//Coroutine...started once...kickstart to set up began for attack()
		//Eventually will run itself
		StartCoroutine (Attack ());
		//"A coroutine is like a normaal function, but instead of blocking code execution until its job is done, it can "bail out" mid executin to let other code run.
		//Co-routines are a powerful tool. You can use them for all kinds of purposes, including delays and timed sequences")
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Attack () {
		// The int overload gives whole seconds from 2 to 6.
		Delay = Random.Range(2,7);//how long the stall occurs for (fine tune pacing of player a little ways)
		yield return new WaitForSeconds (Delay); //hold here for the delay, then continue
		// The Bullet prefab needs a Bullet component. Direction is the x scale, so -1 fires left
		// at full speed and a scale of 2 doubles the speed.
		Instantiate (this.Bullet, transform.position,Quaternion.identity).GetComponent<Bullet> ().initialize (new Vector2 (transform.localScale.x, 0));//fire the way the spider faces
		// Starts a new coroutine for each shot, and firing stops when this object is disabled or
		// destroyed.
		StartCoroutine (Attack());//then call the method again...to add stall code again...until end of evertime
		}
}
