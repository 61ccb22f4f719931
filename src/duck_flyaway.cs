using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;//for UI Part



/// <summary>
/// A duck that swims a four-waypoint loop and, once GUI_Controller1.dir is set, flies away through
/// three start targets.
/// </summary>
public class duck_flyaway : MonoBehaviour {

	//Public For Any target start
	public Transform starttarget;
	public Transform starttarget2;
	public Transform starttarget3;
	//Public For Any target start
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;

	public string transformname  = string.Empty;
	public Transform myTransform; //this transform
	public Transform player;
	public Vector3 scale; //default scale

	//move variables
	public float number = 1;
	public float distance;
	public float moveSpeed = 3.0f;
	public float rotationSpeed = 3.0f;


	private bool death;
	private bool animstate = true;
	public GameObject blood;



	//Public For Any target end


	//Bird's Script

	// Use this for initialization
	void Start () {

		number = 1;
		animstate = true;
		death = false;
		transformname = this.transform.name;

	}

	// Update is called once per frame
	void Update ()
	{
		if(!GUI_Controller1.gamgui){
		if (death && animstate) {

			this.GetComponent<Animation>().Play("groundedDeath");

			Instantiate(blood,player.transform.position,Quaternion.identity);
			GUI_Controller1.killed+=1;
			this.gameObject.AddComponent<Rigidbody>();

			animstate = false;
	

		}


		 else if (death == false) {

				
			
				

			// The name check runs before the flight branch, so a hit is taken whether the duck is
			// swimming or flying.
			if (transformname == Hit_Body.name) {

				death = true;
			

			}
			else if(GUI_Controller1.dir){
	
					// This logs every frame while the duck is in flight.
					print ("Dick");

					if (number == 1 || number == 4) {
						//y action starttarget 
						distance = (starttarget.position - transform.position).magnitude;
						if (distance >= 3.0f) {
							// Flight overwrites moveSpeed permanently. If dir is cleared later,
							// the swimming loop continues at 20 rather than the inspector value.
							moveSpeed = 20;
							myTransform.GetComponent<Animation> ().Play ("fly");
							//for target rotation
							var starttargetRotation = Quaternion.LookRotation (starttarget.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 2;
						}
					}


					if (number == 2) {

						//y action starttarget2 
						distance = (starttarget2.position - transform.position).magnitude;
						if (distance >= 3.0f) {
							moveSpeed = 20;
							myTransform.GetComponent<Animation> ().Play ("fly");
							//for target rotation
							var starttargetRotation2 = Quaternion.LookRotation (starttarget2.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation2, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 3;
						}
					}

					if (number == 3) {

					
						//y action starttarget3 
						distance = (starttarget3.position - transform.position).magnitude;
						// Beyond 20 units from the final target the duck flaps. From 3 to 20 units
						// it glides at the same speed. Under 3 units it stays in place, idle.
						if (distance >= 20.0f) {
							moveSpeed = 20;
							myTransform.GetComponent<Animation> ().Play ("fly");
							//for target rotation
							var starttargetRotation3 = Quaternion.LookRotation (starttarget3.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation3, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} 

					else if (distance< 20.0f && distance >= 3.0f) {
						
						// The glide branch does not set moveSpeed. It relies on an earlier stage
						// having already set it to 20.
						myTransform.GetComponent<Animation> ().Play ("glide");

							//for target rotation
							var starttargetRotation3 = Quaternion.LookRotation (starttarget3.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation3, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else if(distance< 3.0f){
							
						
						
						
							// This starts a new 0.1 s coroutine every frame while the duck is at
							// the end of the flight. The coroutine has no effect after its wait.
							StartCoroutine(wait1());
						

						
						
						 


						this.GetComponent<Animation>().Play("idle1");
						}
						}


				
				

			} else {
				


				//for target1 start
				if (number == 1) {
				//y action target1
				distance = (target1.position - transform.position).magnitude;
				// Swim waypoints all use a 3.0 radius here, while duckaspreys uses 2.0 for most of
				// them.
				if (distance >= 3.0f) {
					myTransform.GetComponent<Animation> ().Play ("swim");
					//for target rotation
					var target1Rotation = Quaternion.LookRotation (target1.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, target1Rotation, rotationSpeed * Time.deltaTime);
					//move in forword direction
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
				} else {
					number = 2;
				}
			}
			//for target1 end

			//for target2 start
			if (number == 2) {
				//y action target2
				distance = (target2.position - transform.position).magnitude;
				if (distance >= 3.0f) {
					myTransform.GetComponent<Animation> ().Play ("swim");
					//for target2 rotation
					var target2Rotation = Quaternion.LookRotation (target2.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, target2Rotation, rotationSpeed * Time.deltaTime);
					//move in forword direction
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
				} else {
					number = 3;
				}
			}
			//for target2 end

			//for target3 start
			if (number == 3) {

				
				//y action target3
				distance = (target3.position - transform.position).magnitude;
				if (distance >= 3.0f) {
					myTransform.GetComponent<Animation> ().Play ("swim");
					//for target3 rotation
					var target3Rotation = Quaternion.LookRotation (target3.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, target3Rotation, rotationSpeed * Time.deltaTime);
					//move in forword direction
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
				} else {
					number = 4;
				}
			}
			//for target3 end

			//for target4 start
			if (number == 4) {
				//y action target4
				distance = (target4.position - transform.position).magnitude;
				if (distance >= 3.0f) {
					myTransform.GetComponent<Animation> ().Play ("swim");
					//for target4 rotation
					var target4Rotation = Quaternion.LookRotation (target4.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, target4Rotation, rotationSpeed * Time.deltaTime);
					//move in forword direction
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
				} else {
					// Closing the swim loop. The target1 check already ran this frame, so the duck
					// resumes toward target1 on the next frame.
					number = 1;
				}
			}
			//for target4 end

				}
		}
	} else {
			myTransform.GetComponent<Animation> ().Play ("idle1");

		}
	}
	/// <summary>
	/// Only waits 0.1 s and changes no state.
	/// </summary>
	IEnumerator wait1(){

		

		yield return new WaitForSeconds(0.1f);

	}
}
