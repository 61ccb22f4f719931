/*
 * Drives an eagle that flies to one of two randomly chosen prey, catches it, then carries it
 * toward starttarget2. While GUI_Controller1.gamgui is false, each Update does one of three
 * things: plays the one-time death sequence, marks death when Hit_Body.name equals this object's
 * name, or advances number. When number is 1 it flies to the prey, and when it is 2 it flies to
 * starttarget2. The static eaglebird and eagledied flags tell other scripts, such as duckaspreys,
 * when the eagle is carrying prey or has died.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;//for UI Part



public class catchingpray : MonoBehaviour {

	//Public For Any target start
	public Transform[] starttarget;
	public Transform starttarget2;
	public Transform starttarget3;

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

	private bool death;
	private bool animstate = true;
	public GameObject blood;
	public bool birdcatch;
	public static bool eagledied;
	private int rand;
	//Public For Any target end

	// Use this for initialization
	void Start () {

		// Random.Range with int arguments excludes the maximum, so rand is 0 or 1, and starttarget
		// needs at least two entries.
		rand = Random.Range (0, 2);

		if (rand == 0) {

			// The target that was not chosen (index 1 when rand is 0) has preyscript switched off
			// and duckswimming switched on.
			starttarget [1].GetComponent<preyscript> ().enabled = false;
			starttarget [1].GetComponent<duckswimming> ().enabled = true;

		} else {

			starttarget [0].GetComponent<preyscript> ().enabled = false;
			starttarget [0].GetComponent<duckswimming> ().enabled = true;
		}

				number = 1;
				animstate = true;
				death = false;
				transformname = this.transform.name;
				birdcatch = false;
			// Static flags outlive this component, so each new eagle resets them.
			eaglebird= false;
			eagledied = false;
				if(!PlayerPrefs.HasKey("TagetEagle"))
			{
		
				PlayerPrefs.SetInt("TagetEagle",0);
			
			}
		
		}

	public static bool eaglebird = false;
	// Update is called once per frame
	void Update ()
	{
		if(!GUI_Controller1.gamgui){
			// Clearing animstate makes this block run only once, on the frame after death is set.
			if (death && animstate) {
				this.GetComponent<Animation> ().Play ("deathFloor");

				Instantiate(blood,player.transform.position,Quaternion.identity);

				this.GetComponent<BoxCollider> ().enabled = false;
				this.gameObject.AddComponent<Rigidbody> ();

				animstate = false;
				eagledied = true;
			}
			if (death == false) {

			
		
			

				// Death is only flagged here; the block above carries it out on the next frame.
				if (transformname == Hit_Body.name) {

					death = true;

				} else {
			

				

				
					if (number == 1) {
				
						//y action starttarget 
						Debug.Log ("Number :"+rand);
						distance = (starttarget[rand].position - transform.position).magnitude;
						if (distance >= 1.5f) {
							myTransform.GetComponent<Animation> ().Play ("flyNormal");
							//for target rotation
							var starttargetRotation2 = Quaternion.LookRotation (starttarget[rand].position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation2, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
						
							// birdcatch keeps wait from being started twice. Because number
							// becomes 2, the number 2 block below also runs in this same frame.
							if (!birdcatch) {
								myTransform.GetComponent<Animation> ().Play ("catchPrey");
								birdcatch = true;							
								number = 2;
						
								StartCoroutine (wait ());


							}
						
						}
					
					}


					if (number == 2) {

						//y action starttarget2 
					
						distance = (starttarget2.position - transform.position).magnitude;
						if (distance >= 1.5f) {
						// Set on every frame while the eagle carries the prey; duckaspreys then
						// steers toward its fdestination.
						eaglebird = true;
						
							myTransform.GetComponent<Animation> ().Play ("flyPrey");
							//for target rotation
							var starttargetRotation2 = Quaternion.LookRotation (starttarget2.position - transform.position);
							transform.rotation = Quaternion.Slerp (transform.rotation, starttargetRotation2, rotationSpeed * Time.deltaTime);
							//move in forword direction
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
						
							myTransform.GetComponent<Animation> ().Play ("catchPrey");
						
						}
					
					}
		
				
				}



			}
		} else {
			myTransform.GetComponent<Animation> ().Play ("idleBranch1");

		}

	}


	/// <summary>
	/// Sets gameover after 2 s, unless the eagle has been shot by then.
	/// </summary>
	IEnumerator wait() {

	
		yield return new WaitForSeconds(2f);
		if (!death) {
			GUI_Controller1.gameover = true;
		}
	
	
	}




}
