/*
 * Drives an eagle through three states each frame. It is frozen on "idleBranch1" while
 * GUI_Controller1.gamgui is true, perched while GUI_Controller1.dir is false, and diving once dir
 * turns true. It is marked dead when its name equals Hit_Body.name, and the death effects run once
 * on the next frame. Those effects clear the static fire flag, which Start sets and every instance
 * shares, and they leave GUI_Controller1.killed unchanged.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Eagle that dives at starttarget while GUI_Controller1.dir is true. On arrival it plays
/// "catchPrey" and sets GUI_Controller1.gameover after 3 seconds, unless it is shot by then.
/// Shooting it first stops the dive.
/// </summary>
public class attackScript : MonoBehaviour {
	public Transform starttarget,myTransform,player;
	public float number = 1, distance;
	public Vector3 scale;
	public GameObject blood;
	public string transformname = string.Empty;
	bool death;
	bool animstate = true;
	public float moveSpeed = 3.0f, rotationSpeed = 3.0f;
	public static bool fire = true;
	// Use this for initialization
	void Start () {
		number = 1;
		animstate = true;
		death = false;
		transformname = name;
		fire = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(!GUI_Controller1.gamgui){
		if(death && animstate){
				GetComponent<Animation>().Play ("deathFloor");
				Instantiate(blood, player.transform.position, Quaternion.identity);
				GetComponent<BoxCollider>().enabled = false;
				gameObject.AddComponent<Rigidbody>();	
				fire = false;
				animstate=false; 
		}
			if(!death){
				if(transformname ==  Hit_Body.name){
					death = true;
				}
				else{
					if(GUI_Controller1.dir){
						if (number == 1) {
							distance = (starttarget.position - transform.position).magnitude;
							if (distance >= 3) { 
							// Speed is chosen by name on every frame and overwrites the Inspector
							// value. The object named "EAGLE2.9" dives at 25 units per second and
							// every other eagle at 50.
							if(name == "EAGLE2.9"){moveSpeed = 25.0f;
									myTransform.GetComponent<Animation>().Play("flyPrey");
								Vector3 direction = starttarget.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;}
							else {	moveSpeed = 50.0f;
											myTransform.GetComponent<Animation>().Play("flyPrey");
											Vector3 direction = starttarget.position - transform.position;
											transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), rotationSpeed * Time.deltaTime);
											transform.position += transform.forward * moveSpeed * Time.deltaTime;
							}
							} else {
								// Each frame spent within 3 units starts another gameover
								// coroutine, and each one checks death after its own 3 seconds.
								// The eagle must therefore be shot within 3 seconds of its first
								// frame in range.
								myTransform.GetComponent<Animation>().Play("catchPrey");
									StartCoroutine(gameover());
							}
					}
				}
				else if(myTransform.name == "EAGLE1.10"){
					myTransform.GetComponent<Animation>().Play("idleBranch1");
				}
				else{myTransform.GetComponent<Animation>().Play("idleBranch3");
				}
			}
		}
		}
		else{myTransform.GetComponent<Animation>().Play("idleBranch1");}
	}
	IEnumerator gameover(){
				yield return new WaitForSeconds(3.0f);
		if(!death){
			GUI_Controller1.gameover =  true;
		}
	}
}
