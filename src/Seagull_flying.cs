/*
 * Flies a seagull through three waypoints in order while GUI_Controller1.dir is true, pausing at
 * the second, and makes it fall once it is hit. A name match with Hit_Body.name marks it dead, and
 * the death effects run once on the following frame. Those effects also set the static waited
 * flag, which Start clears and all instances share. While GUI_Controller1.gamgui is true the bird
 * only plays "idle1".
 */
using UnityEngine;
using System.Collections;
public class Seagull_flying : MonoBehaviour {
	public Transform starttarget, starttarget2, starttarget3,myTransform,player;
	/// <summary>
	/// waitfire is the pause, in seconds, at starttarget2 before the bird heads for starttarget3.
	/// </summary>
	public float number = 1, distance,waitfire = 2;
	public Vector3 scale;
	public string transformname = string.Empty;
	bool animstate = true;
	bool death;
	public GameObject blood;
	public float moveSpeed = 3.0f, rotationSpeed = 3.0f;
	public static bool waited = false;

	// Use this for initialization
	void Start () {
		number = 1;
		animstate = true;
		death = false;
		transformname = name;
		waited = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!GUI_Controller1.gamgui){	
		if(death && animstate){
            GetComponent<Animation>().Play("groundedDeath");
			Instantiate(blood, player.transform.position, Quaternion.identity);
			GUI_Controller1.killed++;
			gameObject.AddComponent<Rigidbody>();	
			animstate = false;
				waited=true;
		}
			if(!death){
				if(transformname ==  Hit_Body.name){
						death = true;
				}
				else{
				// While dir is false the bird stays where it is and keeps its current animation.
				if(GUI_Controller1.dir){
				// Number 1 is checked before number 2, so arriving within 3 units of starttarget
				// starts the move toward starttarget2 in the same frame.
				if (number == 1) {
					distance = (starttarget.position - transform.position).magnitude;
					if (distance >= 3) { 
							myTransform.GetComponent<Animation>().Play("fly");
						Vector3 direction = starttarget.position - transform.position;
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
						transform.position += transform.forward * moveSpeed * Time.deltaTime;
					} else {
						number = 2;   
					} 
				}

				if (number == 2) {
					distance = (starttarget2.position - transform.position).magnitude;
					if (distance >= 3) { 
							myTransform.GetComponent<Animation>().Play("fly");
						Vector3 direction = starttarget2.position - transform.position;
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
						transform.position += transform.forward * moveSpeed * Time.deltaTime;
					} else {
							// number stays 2 until a coroutine finishes, so a new wait coroutine
							// starts on each frame the bird remains in range. The first one to
							// finish sets number to 3 after waitfire seconds, which is 2 by
							// default.
							StartCoroutine(wait ()); 
					
					}
				}
						if (number == 3){
								distance = (starttarget3.position - transform.position).magnitude;
								// On the last leg the animation depends on distance. At 20 units
								// or more the bird plays "fly", from 3 up to 20 it plays "glide"
								// while still steering and moving, and within 3 it stops and
								// idles. At 12 units, for example, it glides.
								if (distance >= 20) { 
						myTransform.GetComponent<Animation>().Play("fly");
								Vector3 direction = starttarget3.position - transform.position;
								transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
								transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} 
								else if(distance < 20 && distance >= 3){
						myTransform.GetComponent<Animation>().Play("glide");
									Vector3 direction = starttarget3.position - transform.position;
									transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
									transform.position += transform.forward * moveSpeed * Time.deltaTime;
								}
								else if(distance < 3){
									StartCoroutine(wait1());
										GetComponent<Animation>().Play("idle1");
								}
						}
				}		
			}	
			}	

		}
		else{myTransform.GetComponent<Animation>().Play("idle1");}
	}
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(0.1f);
    }
    /// <summary>
    /// Plays "idle1" at once and, after waitfire seconds, moves the bird on to its final leg.
    /// </summary>
    IEnumerator wait(){
		GetComponent<Animation>().Play("idle1");
        yield return new WaitForSeconds(waitfire);
				number = 3; 
        }

	}
