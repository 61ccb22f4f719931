/*
 * Moves one pigeon around a loop of four waypoints only while the static GUI_Controller1.dir flag
 * is set; when it is clear, the pigeon stays put and no clip is played from here. A match between
 * the static Hit_Body.name and the name cached in Start latches death. On the next frame a
 * one-shot block plays the death clip, spawns blood at the player, counts the kill and adds a
 * Rigidbody. number holds the current leg, 1 to 4, and wraps back to 1.
 */
using System;
using UnityEngine;

public class pigeononfire : MonoBehaviour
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
		// animstate is cleared below, so this runs once while death stays true.
		if (this.death && this.animstate)
		{
			base.GetComponent<Animation>().Play("groundedDeath");
			UnityEngine.Object.Instantiate(this.blood, this.player.transform.position, Quaternion.identity);
			GUI_Controller1.killed++;
			base.gameObject.AddComponent<Rigidbody>();
			this.animstate = false;
		}
		if (!this.death)
		{
			if (this.transformname == Hit_Body.name)
			{
				this.death = true;
				// Returning here defers the death block to the next frame.
				return;
			}
			if (GUI_Controller1.dir)
			{
				// Legs are tested in order, so each reached waypoint starts the next leg in the
				// same frame; only the wrap from 4 to 1 waits a frame.
				if (this.number == 1f)
				{
					this.distance = (this.starttarget.position - base.transform.position).magnitude;
					if (this.distance >= 3f)
					{
						this.myTransform.GetComponent<Animation>().Play("fly");
						Vector3 target = this.starttarget.position - base.transform.position;
						// Turns rotationSpeed*deltaTime of the remaining angle toward the
						// waypoint, then steps along forward: at speeds of 3 and deltaTime 0.02,
						// that is 6% and 0.06 units per frame.
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target), this.rotationSpeed * Time.deltaTime);
						base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
					}
					else
					{
						this.number = 2f;
					}
				}
				if (this.number == 2f)
				{
					this.distance = (this.starttarget2.position - base.transform.position).magnitude;
					if (this.distance >= 3f)
					{
						this.myTransform.GetComponent<Animation>().Play("fly");
						Vector3 target2 = this.starttarget2.position - base.transform.position;
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target2), this.rotationSpeed * Time.deltaTime);
						base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
					}
					else
					{
						this.number = 3f;
					}
				}
				if (this.number == 3f)
				{
					this.distance = (this.starttarget3.position - base.transform.position).magnitude;
					// Legs 3 and 4 count as reached within 20 units, not 3.
					if (this.distance >= 20f)
					{
						this.myTransform.GetComponent<Animation>().Play("fly");
						Vector3 target3 = this.starttarget3.position - base.transform.position;
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target3), this.rotationSpeed * Time.deltaTime);
						base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
					}
					else
					{
						this.number = 4f;
					}
				}
				if (this.number == 4f)
				{
					this.distance = (this.starttarget4.position - base.transform.position).magnitude;
					if (this.distance >= 20f)
					{
						this.myTransform.GetComponent<Animation>().Play("fly");
						Vector3 target4 = this.starttarget4.position - base.transform.position;
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target4), this.rotationSpeed * Time.deltaTime);
						base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
					}
					else
					{
						this.number = 1f;
					}
				}
			}
		}
	}

	public Transform starttarget;

	public Transform starttarget2;

	public Transform starttarget3;

	public Transform starttarget4;

	public Transform myTransform;

	public Transform player;

	public Vector3 scale;

	public string transformname = string.Empty;

	public float distance;

	public float number = 1f;

	private bool death;

	public float moveSpeed = 3f;

	public float rotationSpeed = 3f;

	public float waitfire = 2f;

	public GameObject blood;

	private bool animstate = true;
}
