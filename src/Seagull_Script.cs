/*
 * Flies a seagull around a closed loop of four waypoints and turns it into a falling corpse once
 * it is hit. Each frame while GUI_Controller1.gamgui is false, it first applies any pending death
 * effects. It then either marks the bird dead, when its own name equals Hit_Body.name, or steers
 * toward the current waypoint. While gamgui is true it only plays "idle1". The static flying flag
 * is shared by every instance: Start clears it and a death sets it.
 */
using UnityEngine;
public class Seagull_Script : MonoBehaviour {
	public  Transform target1, target2, target3, target4, myTransform,player;
	public float number = 1, distance;
	public Vector3 scale;
	public string transformname = string.Empty;
	bool  animstate = true;
	public float moveSpeed = 3.0f, rotationSpeed = 3.0f;
	public GameObject blood;
	bool death;
	public static bool flying = false;

	// Use this for initialization
	void Start () {
		number = 1;
		animstate = true;
		death = false;
		transformname = name;
		flying = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!GUI_Controller1.gamgui){	
			// Detection and effects are one frame apart, because the name match sets death after
			// this block has already run. The effects therefore fire on the next frame, and
			// clearing animstate stops them from repeating.
			if(death && animstate){
				GetComponent<Animation>().Play("groundedDeath");
				Instantiate(blood, player.transform.position, Quaternion.identity);
				GUI_Controller1.killed++;
				GetComponent<BoxCollider>().enabled = false;
				// The added Rigidbody hands the body to physics, so the bird drops instead of
				// hanging in the air.
				gameObject.AddComponent<Rigidbody>();
				animstate = false;
				flying = true;
			}
			if(!death){
				if(transformname ==  Hit_Body.name){
					death = true;
				}
				else{
					// The checks run in the order 3, 4, 2, 1. Reaching target3 or target4
					// therefore starts the next leg in the same frame, while reaching target1 or
					// target2 waits for the next frame. Arrival means within 3 units of target3
					// and within 2 units of the other targets.
					if (number == 3) {
						distance = (target3.position - transform.position).magnitude;
						if (distance >= 3) { 
							myTransform.GetComponent<Animation>().Play("fly");
							Vector3 direction = target3.position - transform.position;
							// Slerp turns the bird by a fraction of the remaining angle. With
							// rotationSpeed 3 at 60 frames per second that fraction is 0.05 per
							// frame, and the bird then advances 3/60 = 0.05 units along its new
							// heading.
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 4;  
						}
					}
					if (number == 4) {
						distance = (target4.position - transform.position).magnitude;
						if (distance >= 2) { 
							myTransform.GetComponent<Animation>().Play("fly");
							Vector3 direction = target4.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 1;  
						}
					}
					if (number == 2) {
						distance = (target2.position - transform.position).magnitude;
						if (distance >= 2) { 
							myTransform.GetComponent<Animation>().Play("fly");
							Vector3 direction = target2.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 3;  
						}
					}
					if (number == 1) {
						distance = (target1.position - transform.position).magnitude;
						if (distance >= 2) { 
							myTransform.GetComponent<Animation>().Play("fly");
							Vector3 direction = target1.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 2;   
						}
					}
				}		
			}
		}
		else{myTransform.GetComponent<Animation>().Play("idle1");}
	}
}
