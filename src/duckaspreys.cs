using UnityEngine;
using UnityEngine.UI;//for UI Part



/// <summary>
/// A duck that can be the eagle's prey. It swims a four-waypoint loop until catchingpray.eaglebird
/// is set, then heads to fdestination.
/// </summary>
public class duckaspreys : MonoBehaviour {
	//Public For Any target start
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform fdestination;

	public string transformname  = string.Empty;
	public Transform myTransform; //this transform
	public Transform player;
	public GameObject blood;
	public Vector3 scale; //default scale

	//move variables
	public float number = 1;
	public float distance;
	public float moveSpeed = 3.0f;
	public float rotationSpeed = 3.0f;
	//Public For Any target end

	//Bird's Script
	private bool death;
	private bool animstate = true;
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
				// Unlike the other ducks, no blood is spawned here, and killed is incremented
				// once.
				GUI_Controller1.killed+=1;
			this.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.AddComponent<Rigidbody>();

			animstate = false;
		}


		
		if (death == false) {
				// Blocks run in the order 3, 4, 2, 1, so reaching target4 resets number to 1 and
				// the duck goes on toward target1 in the same frame.
				if (transformname == Hit_Body.name) {

					death = true;


				} else if (catchingpray.eaglebird == false) {

				

				//for target3 start
				if (number == 3) {
					//y action target3 
					distance = (target3.position - transform.position).magnitude;
					// target3 uses a 3.0 radius where the other waypoints use 2.0.
					if (distance >= 3.0f) {
						myTransform.GetComponent<Animation> ().Play ("swim");
						//for target rotation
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
					if (distance >= 2.0f) {
						myTransform.GetComponent<Animation> ().Play ("swim");
						//look at target4
						var target4Rotation = Quaternion.LookRotation (target4.position - transform.position);
						transform.rotation = Quaternion.Slerp (transform.rotation, target4Rotation, rotationSpeed * Time.deltaTime);
						//move in forword direction
						transform.position += transform.forward * moveSpeed * Time.deltaTime;
					} else {
					
						number = 1;
					}
				}
				//for target4 end

				//for target2 start
				if (number == 2) {
					//y action target2 
					distance = (target2.position - transform.position).magnitude;
					if (distance >= 2.0f) {
						myTransform.GetComponent<Animation> ().Play ("swim");
						var target2Rotation = Quaternion.LookRotation (target2.position - transform.position);
						transform.rotation = Quaternion.Slerp (transform.rotation, target2Rotation, rotationSpeed * Time.deltaTime);
						//move in forword direction
						transform.position += transform.forward * moveSpeed * Time.deltaTime;
					} else {
					
						number = 3;
					}
				}
				//for target2 end

				//for target1 start
				if (number == 1) {
					//y action target1 
					distance = (target1.position - transform.position).magnitude;
					if (distance >= 2.0f) {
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
			} else if (catchingpray.eaglebird == true) {

					//y action fdestination 
					distance = (fdestination.position - transform.position).magnitude;
					if (distance >= 3.0f) {
					// Once the eagle has died the duck dies: the death block above counts the kill
					// and adds the Rigidbody on the next frame.
					if (catchingpray.eagledied) {
					moveSpeed = 20;
						myTransform.GetComponent<Animation> ().Play ("groundedDeath");
						this.GetComponent<BoxCollider> ().enabled = false;
						death = true;
					} else {
						// A match on this exact object name gives a speed of 20.1. All other ducks
						// get 20.05.
						if (this.transform.name == "DUCK 2.9") {
					
						moveSpeed = (float)20.1f;
					
							myTransform.GetComponent<Animation> ().Play ("idle2");
						} else {
						
						moveSpeed =(float) 20.05;

							myTransform.GetComponent<Animation> ().Play ("idle2");
						
						}

							//look at target fdestination
							var target1fRotation = Quaternion.LookRotation (fdestination.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, target1fRotation, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}
				} else {
					// On arrival at fdestination the duck plays its death animation every frame.
					// It does not move further.
					myTransform.GetComponent<Animation> ().Play ("groundedDeath");

				}
			}

		}
		}else {
			myTransform.GetComponent<Animation> ().Play ("idle1");

		}



	}



}
