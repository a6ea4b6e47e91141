using UnityEngine;

public class BirdPossition : MonoBehaviour {
	// Use this for initialization
	public Transform startpos;
	public Transform endpos;
	private bool Collision;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Flips facing on every frame that the line between the two points hits nothing on the
		// Hurdel layer.
		Collision = Physics2D.Linecast(startpos.position,endpos.position,1 << LayerMask.NameToLayer ("Hurdel"));
		if (Collision == false) {
			Vector3 temp = transform.localScale;

			// Any x scale other than exactly 1 becomes 1, so only 1 and -1 alternate.
			if(temp.x ==1)
			{
				temp.x = -1;
			} else {
				temp.x=1;		}

			transform.localScale = temp;
			
		}
	
	}
}
