/*
 * Moves one pigeon around a loop of four waypoints while the static GUI_Controller1.dir flag is
 * set, and otherwise plays an idle clip chosen by its name. A hit is detected when the static
 * Hit_Body.name equals the name cached in Start. That latches death, and on the next frame a
 * one-shot block plays the death clip, spawns blood at the player, counts the kill and adds a
 * Rigidbody. The number field holds the current leg, 1 to 4, and wraps back to 1.
 */
using System;
using UnityEngine;

public class pigeonflyonfire : MonoBehaviour
{
	private void Start()
	{
		this.number = 1f;
		this.animstate = true;
		this.death = false;
		// Cached once, so later renames do not change hit matching or which idle clip is chosen.
		this.transformname = base.transform.name;
	}

	private void Update()
	{
		// animstate is cleared at the end of this block, so it runs once even though death stays
		// true.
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
				// Legs are tested in order within one frame, so reaching a waypoint starts
				// steering toward the next one in that same frame; only the wrap from 4 to 1 waits
				// a frame.
				if (this.number == 1f)
				{
					this.distance = (this.starttarget.position - base.transform.position).magnitude;
					if (this.distance >= 3f)
					{
						this.myTransform.GetComponent<Animation>().Play("fly");
						Vector3 target = this.starttarget.position - base.transform.position;
						// Turns rotationSpeed*deltaTime of the way toward the waypoint, then steps
						// along the new forward: with both speeds at 3 and deltaTime 0.02, that is
						// 6% of the remaining angle and 0.06 units per frame.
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
				// Legs 3 and 4 count as reached within 20 units, not 3.
				if (this.number == 3f)
				{
					this.distance = (this.starttarget3.position - base.transform.position).magnitude;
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
			else if (this.transformname == "PIGEON_1.7")
			{
				base.GetComponent<Animation>().Play("idle1");
			}
			else if (this.transformname == "PIGEON_2.7")
			{
				base.GetComponent<Animation>().Play("idle2");
			}
			else if (this.transformname == "PIGEON_3.7")
			{
				base.GetComponent<Animation>().Play("idle3");
			}
			else if (this.transformname == "PIGEON_4.7")
			{
				base.GetComponent<Animation>().Play("hop");
			}
			else if (this.transformname == "PIGEON_5.7")
			{
				base.GetComponent<Animation>().Play("goToFly");
			}
			else
			{
				base.GetComponent<Animation>().Play("idle1");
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

	/// <summary>
	/// Current leg. Start resets it to 1, and only the whole values 1 to 4 are ever assigned, so
	/// the exact float comparisons hold.
	/// </summary>
	public float number = 1f;

	private bool death;

	public float moveSpeed = 3f;

	public float rotationSpeed = 3f;

	public float waitfire = 2f;

	public GameObject blood;

	private bool animstate = true;
}
