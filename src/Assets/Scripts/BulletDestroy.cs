using UnityEngine;

public class BulletDestroy : MonoBehaviour {
	// Use this for initialization
	//If bullet hits an object destory it
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnTriggerEnter2D(Collider2D col)//acting as its own hit box...check its trigger (kinda like character controller)
	{
		// This checks the tag, not the layer, so enemies must carry the EnemyLayer tag.
		if (col.tag == "EnemyLayer") {
			// This destroys the object holding this script, not the one it hit.
			Destroy(gameObject);//If the first game object that the bullate hits is an enemy destroy it.
				}
			}

}
