using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Each button carries this script, and its GameObject name (Left, Right or Jump) picks which axis
/// it drives.
/// </summary>
public class JoyStick : MonoBehaviour ,IPointerUpHandler, IPointerDownHandler{
	private MovementController _mController;
	// Use this for initialization
	//controller physics
	void Awake () {
	
		// An object named Ball with a MovementController must exist when this wakes.
		_mController = GameObject.Find ("Ball").GetComponent<MovementController> ();
	}
	#region
	public void OnPointerDown (PointerEventData Data)
	{
		//This  translate what the button commmands tell the ball to do in certain circumstances
		//Where left is on  screen i want it to move left when pressed ect..
		if (gameObject.name == "Left") {
			_mController.movement.x = -1f;
				}
		else if (gameObject.name == "Right") {
			_mController.movement.x = 1f;
				}
			if (gameObject.name == "Jump") {
						_mController.movement.y = 1f;
						}


			
		}
	#endregion
	#region
	public void OnPointerUp (PointerEventData Data)
	{
		// Releasing either side zeroes x, even if the other side is still held.
		if (gameObject.name == "Left"){
			_mController.movement.x = 0f;
				}
		else if (gameObject.name == "Right") {
			_mController.movement.x = 0f;
				}
			if (gameObject.name == "Jump") {
										_mController.movement.y = 0f;
						}
		
	}
	#endregion
	#region
}
#endregion
