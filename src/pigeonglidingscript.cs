/*
 * Flies one pigeon around four waypoints unless the static GUI_Controller1.gamgui flag is set;
 * while it is set, the pigeon only plays idle1. It flaps on the legs toward target3 and target1
 * and glides toward target4 and target2. A match between the static Hit_Body.name and the name
 * cached in Start latches death. On the next frame a one-shot block plays the death clip, spawns
 * blood at the player, counts the kill, disables the collider and adds a Rigidbody. number holds
 * the current leg and cycles 1, 2, 3, 4.
 */
using System;
using UnityEngine;

public class pigeonglidingscript : MonoBehaviour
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
				UnityEngine.Object.Instantiate(this.blood, this.player.transform.position, Quaternion.identity);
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
				else
				{
					// The legs are tested in the order 3, 4, 2, 1. Finishing leg 3 or leg 4 starts
					// the next leg in the same frame, while finishing leg 2 or leg 1 waits a frame
					// because the following leg was already tested.
					if (this.number == 3f)
					{
						this.distance = (this.target3.position - base.transform.position).magnitude;
						// Leg 3 is reached within 3 units; the other legs are reached within 2.
						if (this.distance >= 3f)
						{
							this.myTransform.GetComponent<Animation>().Play("fly");
							Vector3 target = this.target3.position - base.transform.position;
							// Each frame turns rotationSpeed*deltaTime of the remaining angle
							// toward the waypoint and steps moveSpeed*deltaTime along forward; at
							// speeds of 3 and deltaTime 0.02, that is 6% and 0.06 units.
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
							this.myTransform.GetComponent<Animation>().Play("glide");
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
							this.myTransform.GetComponent<Animation>().Play("glide");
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
							this.myTransform.GetComponent<Animation>().Play("fly");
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
			}
		}
		else
		{
			// While gamgui is set nothing moves, and a pending death block waits until it clears.
			this.myTransform.GetComponent<Animation>().Play("idle1");
		}
	}

	public Transform target1;

	public Transform target2;

	public Transform target3;

	public Transform target4;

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
