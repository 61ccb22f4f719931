/*
 * Swims a bird around a closed loop of four waypoints until catchingpray.eaglebird becomes true,
 * then sends it to fdestination instead. Being hit turns it into a falling corpse. It never checks
 * GUI_Controller1.gamgui, so it keeps moving and can die even while that flag is set. A name match
 * with Hit_Body.name sets death, and on the next frame the effects run once, including an
 * increment of GUI_Controller1.killed.
 */
using UnityEngine;
using System.Collections;

public class birdasprey : MonoBehaviour {
	/// <summary>
	/// fdestination is the point the bird heads for while eaglebird is true, and target1 to target4
	/// form the loop.
	/// </summary>
	public Transform target1, target2, target3, target4, fdestination, myTransform,player;
	public float number = 1, distance;
	public Vector3 scale;
	public string transformname = string.Empty;
	bool animstate = true;
	public float moveSpeed = 3.0f, rotationSpeed = 3.0f;
	public GameObject blood;
	bool death;
	// Use this for initialization
	void Start () {
		number = 1;
		animstate = true;
		death = false;
		transformname = name;
	}
	
	// Update is called once per frame
	void Update () {
		if(death && animstate){
            GetComponent<Animation>().Play("groundedDeath");
			Instantiate(blood, player.transform.position, Quaternion.identity);
			GUI_Controller1.killed++;
			GetComponent<BoxCollider>().enabled = false;
			gameObject.AddComponent<Rigidbody>();	
			animstate = false;
		}
		if(!death){
		if(transformname ==  Hit_Body.name){
			death = true;
		}
		else{
				if (!catchingpray.eaglebird) {
						// The loop checks waypoints in the order 3, 4, 2, 1, so reaching target3
						// or target4 starts the next leg in the same frame. Arrival means within 3
						// units of target3 and within 2 units of the other targets, and every leg
						// plays "swim".
						if (number == 3) {
								distance = (target3.position - transform.position).magnitude;
								if (distance >= 3) { 
										myTransform.GetComponent<Animation>().Play("swim");
										Vector3 direction = target3.position - transform.position;
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
										transform.position += transform.forward * moveSpeed * Time.deltaTime;
								} else {
										number = 4;  
								}
						}
						if (number == 4) {
								distance = (target4.position - transform.position).magnitude;
								if (distance >= 2) { 
										myTransform.GetComponent<Animation>().Play("swim");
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
										myTransform.GetComponent<Animation>().Play("swim");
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
										myTransform.GetComponent<Animation>().Play("swim");
										Vector3 direction = target1.position - transform.position;
										transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
										transform.position += transform.forward * moveSpeed * Time.deltaTime;
								} else {
										number = 2;   
								}
						}
				} else if (catchingpray.eaglebird) {
						distance = (fdestination.position - transform.position).magnitude;
						if (distance >= 3) { 
						// moveSpeed is overwritten with 20 and not restored in this class, so any
						// later loop movement also runs at 20 instead of the Inspector value.
						moveSpeed = 20.0f;
								myTransform.GetComponent<Animation>().Play("idle1");
								Vector3 direction = fdestination.position - transform.position;
								transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
								transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
								myTransform.GetComponent<Animation>().Play("idle1");
						}
				}
		}

	}
    }
    IEnumerator reach()
    {
        yield return new WaitForSeconds(2.0f);
        myTransform.GetComponent<Animation>().Play("idle");
    }
	}
