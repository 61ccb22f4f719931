using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;//for UI Part



/// <summary>
/// Same flee-on-dir behaviour as duck_flyaway, with the swim loop blocks ordered 3, 4, 2, 1. It
/// also has an unused wait() that returns the duck to target3.
/// </summary>
public class duckflyingonfire : MonoBehaviour {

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
	public float waitfire = 2f;

	public GameObject blood;

	private bool death;
	private bool animstate = true;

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

		
		// Unlike duck_flyaway, this check is a separate if and not an else-if. It still runs on
		// the frame the death block executes, but by then death is true, so it is skipped.
		if (death == false) {


				if (transformname == Hit_Body.name) {
				
					death = true;
				

				}else if(GUI_Controller1.dir){
					if (number == 1 || number == 4) {
						//y action starttarget 
						distance = (starttarget.position - transform.position).magnitude;
						if (distance >= 3.0f) {
							
							// The forced speed of 20 stays after flight, so a later return to
							// swimming keeps this speed.
							moveSpeed = 20;
							myTransform.GetComponent<Animation>().Play("fly");
							//for target rotation
							var starttargetRotation = Quaternion.LookRotation(starttarget.position - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, starttargetRotation, rotationSpeed*Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward*moveSpeed*Time.deltaTime;
						} else {
							number = 2;
						}
					}


					if (number == 2) {

						//y action starttarget2 
						distance = (starttarget2.position - transform.position).magnitude;
						if (distance >= 3.0f) {

							moveSpeed = 20;
							myTransform.GetComponent<Animation>().Play("fly");
							//for target rotation
							var starttargetRotation2 = Quaternion.LookRotation(starttarget2.position - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, starttargetRotation2, rotationSpeed*Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward*moveSpeed*Time.deltaTime;
						} else {
							number = 3;
						}
					}

					if (number == 3) {


						//y action starttarget3 
						distance = (starttarget3.position - transform.position).magnitude;
						// The final approach has three bands. Beyond 20 units the duck flaps, from
						// 3 to 20 units it glides, and under 3 units it idles in place.
						if (distance >= 20.0f) {

							moveSpeed = 20;
							myTransform.GetComponent<Animation>().Play("fly");
							//for target rotation
							var starttargetRotation3 = Quaternion.LookRotation(starttarget3.position - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, starttargetRotation3, rotationSpeed*Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward*moveSpeed*Time.deltaTime;
						} 

						else if (distance< 20.0f && distance >= 3.0f) {
							myTransform.GetComponent<Animation> ().Play ("glide");

							//for target rotation
							var starttargetRotation3 = Quaternion.LookRotation (starttarget3.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation3, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else if(distance< 3.0f){
							
							

							// This starts a fresh 0.1 s coroutine every frame near the final
							// target. The coroutine changes nothing.
							StartCoroutine(wait1());




							this.GetComponent<Animation>().Play("idle1");
						}
					}



				} else {
		

				//for target3 start
				if (number == 3)
				{
					//y action target3 
					distance = (target3.position - transform.position).magnitude;
					if (distance >= 3.0f)
					{
						myTransform.GetComponent<Animation>().Play("swim");
						//for target rotation
						var target3Rotation = Quaternion.LookRotation(target3.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, target3Rotation, rotationSpeed*Time.deltaTime);
						//move in forword direction
						transform.position += transform.forward*moveSpeed*Time.deltaTime;
					} else {
						
						// target3 arrival uses radius 3.0, while the rest of the loop uses 2.0.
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
						myTransform.GetComponent<Animation>().Play("swim");
						//look at target4
						var target4Rotation = Quaternion.LookRotation(target4.position - transform.position);
						transform.rotation = Quaternion.Slerp(transform.rotation, target4Rotation, rotationSpeed*Time.deltaTime);
						//move in forword direction
						transform.position += transform.forward*moveSpeed*Time.deltaTime;
					} else {
						
						// Setting number to 1 lets the target1 block below run in this same frame.
						number = 1;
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
						myTransform.GetComponent<Animation>().Play("swim");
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
						myTransform.GetComponent<Animation>().Play("swim");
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

				}
		}
		} else {
			myTransform.GetComponent<Animation> ().Play ("idle1");

		}
	}
	IEnumerator wait1(){



		yield return new WaitForSeconds(0.1f);

	}

    /// <summary>
    /// After playing idle1 it waits waitfire seconds (2 by default), then sets number to 3, so
    /// swimming resumes toward target3. It is never started in this class.
    /// </summary>
    IEnumerator wait()
    {

        this.GetComponent<Animation>().Play("idle1");

        yield return new WaitForSeconds(waitfire);
        number = 3;
       

    }
}
