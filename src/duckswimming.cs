/*
 * Moves a duck round four waypoints, target1 to target4 and back to target1, each frame turning
 * part way toward the current one and moving forward, and passes to the next once it is under 2
 * units away. When Hit_Body's shared name equals the name the duck had at Start, it stops moving
 * and dies from the next frame on. While GUI_Controller1.gamgui is set, it only plays idle1 and
 * neither moves nor dies.
 */
using UnityEngine;

/// <summary>
/// The duck that catchingpray did not pick as prey: swims preyscript's four-waypoint loop and dies
/// once when hit, without fleeing.
/// </summary>
public class duckswimming : MonoBehaviour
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
			// animstate lets this run only once, on the frame after the hit: it counts one kill
			// and turns the collider off, so Engine.Click no longer reaches the duck.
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
				else
				{
					// Checked in the order 3, 4, 2, 1, so reaching target3 or target4 heads on in
					// the same frame, while reaching target1 or target2 waits a frame.
					if (this.number == 3f)
					{
						this.distance = (this.target3.position - base.transform.position).magnitude;
						if (this.distance >= 2f)
						{
							this.Swim(this.target3);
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
							this.Swim(this.target4);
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
							this.Swim(this.target2);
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
							this.Swim(this.target1);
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
			this.myTransform.GetComponent<Animation>().Play("idle1");
		}
	}

	private void Swim(Transform target)
	{
		this.myTransform.GetComponent<Animation>().Play("swim");
		// A rotationSpeed of 3 at 1/30 s turns a tenth of the way per frame, so the path curves in
		// toward the target.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target.position - base.transform.position), this.rotationSpeed * Time.deltaTime);
		base.transform.position += base.transform.forward * this.moveSpeed * Time.deltaTime;
	}

	public Transform target1;

	public Transform target2;

	public Transform target3;

	public Transform target4;

	public Transform myTransform;

	public string transformname = string.Empty;

	public float distance;

	public float number = 1f;

	private bool death;

	public float moveSpeed = 3f;

	public float rotationSpeed = 3f;

	private bool animstate = true;
}
