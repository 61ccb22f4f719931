/*
 * Moves one duck around four waypoints with the swim clip until the static catchingpray.eaglebird
 * flag is set, then sends it toward fdestination instead. While GUI_Controller1.gamgui is set, it
 * only plays idle1. Death is latched either when the static Hit_Body.name matches the name cached
 * in Start, or when catchingpray.eagledied is set during the chase. On the frame after, a one-shot
 * block plays the death clip, counts the kill, disables the collider and adds a Rigidbody. number
 * holds the current waypoint leg and cycles 1, 2, 3, 4.
 */
using UnityEngine;

public class preyscript : MonoBehaviour
{
	private void Start()
	{
		this.number = 1f;
		this.animstate = true;
		this.death = false;
		this.transformname = base.transform.name;
	}

	private void Update()
	{
		if (!GUI_Controller1.gamgui)
		{
			if (this.death && this.animstate)
			{
				base.GetComponent<Animation>().Play("groundedDeath");
				GUI_Controller1.killed++;
				base.GetComponent<BoxCollider>().enabled = false;
				base.gameObject.AddComponent<Rigidbody>();
				this.animstate = false;
			}
			if (!this.death)
			{
				if (this.transformname == Hit_Body.name)
				{
					this.death = true;
				}
				else if (!catchingpray.eaglebird)
				{
					// Legs are tested in the order 3, 4, 2, 1. Finishing leg 3 or 4 starts the
					// next leg in the same frame, while finishing leg 2 or 1 waits a frame.
					if (this.number == 3f)
					{
						this.distance = (this.target3.position - base.transform.position).magnitude;
						// Every leg counts as reached within 2 units.
						if (this.distance >= 2f)
						{
							this.myTransform.GetComponent<Animation>().Play("swim");
							Vector3 target = this.target3.position - base.transform.position;
							// Turns rotationSpeed*deltaTime of the remaining angle toward the
							// waypoint and steps moveSpeed*deltaTime along forward; at speeds of 3
							// and deltaTime 0.02, that is 6% and 0.06 units per frame.
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
						else
						{
							this.number = 4f;
						}
					}
					if (this.number == 4f)
					{
						this.distance = (this.target4.position - base.transform.position).magnitude;
						if (this.distance >= 2f)
						{
							this.myTransform.GetComponent<Animation>().Play("swim");
							Vector3 target2 = this.target4.position - base.transform.position;
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target2), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
						else
						{
							this.number = 1f;
						}
					}
					if (this.number == 2f)
					{
						this.distance = (this.target2.position - base.transform.position).magnitude;
						if (this.distance >= 2f)
						{
							this.myTransform.GetComponent<Animation>().Play("swim");
							Vector3 target3 = this.target2.position - base.transform.position;
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target3), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
						else
						{
							this.number = 3f;
						}
					}
					if (this.number == 1f)
					{
						this.distance = (this.target1.position - base.transform.position).magnitude;
						if (this.distance >= 2f)
						{
							this.myTransform.GetComponent<Animation>().Play("swim");
							Vector3 target4 = this.target1.position - base.transform.position;
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target4), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
						else
						{
							this.number = 2f;
						}
					}
				}
				else if (catchingpray.eaglebird)
				{
					// number is left untouched during the chase, so if eaglebird clears, the duck
					// resumes the leg it was on.
					this.distance = (this.fdestination.position - base.transform.position).magnitude;
					if (this.distance >= 3f)
					{
						// Once the eagle is shot the duck dies: the death block above counts the kill
						// and adds the Rigidbody on the next frame. moveSpeed is set though the duck
						// is no longer moved here.
						if (catchingpray.eagledied)
						{
							this.moveSpeed = 20f;
							this.myTransform.GetComponent<Animation>().Play("groundedDeath");
							base.GetComponent<BoxCollider>().enabled = false;
							this.death = true;
						}
						else if (base.transform.name == "DUCK 2.9")
						{
							// Names are compared exactly. The object named DUCK 2.9 moves at 20.1
							// and any other at 20.5, which at deltaTime 0.02 is 0.402 versus 0.41
							// units per frame.
							this.moveSpeed = 20.1f;
							this.myTransform.GetComponent<Animation>().Play("idle2");
							Vector3 target5 = this.fdestination.position - base.transform.position;
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target5), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
						else
						{
							this.moveSpeed = 20.5f;
							this.myTransform.GetComponent<Animation>().Play("idle2");
							Vector3 target6 = this.fdestination.position - base.transform.position;
							base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target6), this.rotationSpeed * Time.deltaTime);
							base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
						}
					}
					else
					{
						// Within 3 units of fdestination the clip is replayed each frame, but
						// death is not set, so no kill is counted from here.
						this.myTransform.GetComponent<Animation>().Play("groundedDeath");
					}
				}
			}
		}
		else
		{
			// gamgui halts all movement and any pending death block.
			this.myTransform.GetComponent<Animation>().Play("idle1");
		}
	}

	public Transform target1;

	public Transform target2;

	public Transform target3;

	public Transform target4;

	public Transform fdestination;

	public Transform myTransform;

	public Transform player;

	public Vector3 scale;

	public string transformname = string.Empty;

	public float distance;

	public float number = 1f;

	private bool death;

	public float moveSpeed = 3f;

	public float rotationSpeed = 3f;

	public GameObject blood;

	private bool animstate = true;
}
