using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves this object around a fixed loop of seven waypoints, target1 through target7 and back to
/// target1. The loop pauses while GUI_Controller1.gamgui is true.
/// </summary>
public class boatmoving : MonoBehaviour {

	//Public For Any target start
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;

	public string transformname  = string.Empty;
	public Transform myTransform; //this transform
	public Transform player;
	public Vector3 scale; //default scale

	//move variables
	public float number = 1;
	public float distance;
	public float moveSpeed = 3.0f;
	public float rotationSpeed = 3.0f;
	//Public For Any target end

	// Use this for initialization
	void Start () {


		// The loop always starts at target1, whatever value was set on the component.
		number = 1;
		transformname = this.transform.name;

		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// While gamgui is true, Update leaves number, position and rotation unchanged, so the boat
		// resumes exactly where it stopped.
		if (GUI_Controller1.gamgui == false) {
		//for target3 start
		if (number == 3)
		{
			//y action target3 
			distance = (target3.position - transform.position).magnitude;
			// target3 uses a 3.0 arrival radius where every other waypoint uses 2.0. A radius
			// smaller than the distance moved in one frame (moveSpeed * deltaTime) could make the
			// boat circle the waypoint instead of arriving.
			if (distance >= 3.0f)
			{
				//look at target
				var target3Rotation = Quaternion.LookRotation(target3.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target3Rotation, rotationSpeed*Time.deltaTime);
				
				// Movement follows the current facing, not the direct line to the target, so the
				// boat travels a curved path while Slerp turns it.
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			}
				else {
				// The blocks run in the order 3, 4, 2, 1, 5, 6, 7 within one frame. A step can
				// therefore fall through into the next waypoint's block in the same frame only
				// when that block comes later in this order.
				number = 4;
			}
		}
		//for target3 end
		//for target4 start
		if (number == 4)
		{
			//y action target4 
			distance = (target4.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				//look at target4
				var target4Rotation = Quaternion.LookRotation(target4.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target4Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				
				number = 5;
			}
		}
		//for target4 end

		//for target2 start
		if (number == 2)
		{
			//y action target2 
			distance = (target2.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				var target2Rotation = Quaternion.LookRotation(target2.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target2Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				
				number = 3;
			}
		}
		//for target2 end
		
		//for target1 start
		if (number == 1)
		{
			//y action target1 
			distance = (target1.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				//for target rotation
				var target1Rotation = Quaternion.LookRotation(target1.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target1Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				number = 2;
			}
		}
		//for target1 end
		//for target5 start
		if (number == 5)
		{
			//y action target5 
			distance = (target5.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				//for target rotation
				var target5Rotation = Quaternion.LookRotation(target5.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target5Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				number = 6;
			}
		}
		//for target5 end
		//for target6 start
		if (number == 6)
		{
			//y action target6 
			distance = (target6.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				//for target rotation
				var target6Rotation = Quaternion.LookRotation(target6.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target6Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				number = 7;
			}
		}
		//for target6 end
		//for target7 start
		if (number == 7)
		{
			//y action target7 
			distance = (target7.position - transform.position).magnitude;
			if (distance >= 2.0f)
			{
				//for target rotation
				var target7Rotation = Quaternion.LookRotation(target7.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, target7Rotation, rotationSpeed*Time.deltaTime);
				//move in forword direction
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
			} else {
				// Closing the loop. The check for number == 1 has already run this frame, so
				// travel toward target1 starts on the next frame.
				number = 1;
			}
		}
		//for target7 end
		}
	}
}
