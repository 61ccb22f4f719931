/*
 * Keeps one pigeon standing in place, playing idle1 or idle3 by name, until the static
 * Hit_Body.name matches its cached name. On the next frame it plays the death clip once, spawns
 * blood at the player and counts the kill. It also clears a shared static flag: idle1 for the
 * object named PIGEON_1.6, and idle2 for any other.
 */
using System;
using UnityEngine;

public class pigeonidlescript : MonoBehaviour
{
	private void Start()
	{
		this.animstate = true;
		this.death = false;
		this.transformname = base.transform.name;
		// Every instance's Start sets both shared flags back to true.
		pigeonidlescript.idle1 = true;
		pigeonidlescript.idle2 = true;
	}

	private void Update()
	{
		if (!GUI_Controller1.gamgui)
		{
			if (this.death && this.animstate)
			{
				if (base.transform.name == "PIGEON_1.6")
				{
					base.GetComponent<Animation>().Play("groundedDeath");
					UnityEngine.Object.Instantiate(this.blood, this.player.transform.position, Quaternion.identity);
					GUI_Controller1.killed++;
					this.animstate = false;
					pigeonidlescript.idle1 = false;
					Debug.Log(" idle1 " + pigeonidlescript.idle1);
				}
				else
				{
					base.GetComponent<Animation>().Play("groundedDeath");
					UnityEngine.Object.Instantiate(this.blood, this.player.transform.position, Quaternion.identity);
					GUI_Controller1.killed++;
					this.animstate = false;
					pigeonidlescript.idle2 = false;
					Debug.Log(" idle2 " + pigeonidlescript.idle2);
				}
			}
			if (!this.death)
			{
				if (this.transformname == Hit_Body.name)
				{
					this.death = true;
				}
				else if (this.transformname == "PIGEON_6.6")
				{
					base.GetComponent<Animation>().Play("idle1");
				}
				else
				{
					base.GetComponent<Animation>().Play("idle3");
				}
			}
		}
		else
		{
			// gamgui halts everything, including a pending death block.
			this.myTransform.GetComponent<Animation>().Play("idle1");
		}
	}

	private bool death;

	public Transform myTransform;

	public Transform player;

	public GameObject blood;

	private bool animstate = true;

	public string transformname = string.Empty;

	public static bool idle1 = true;

	public static bool idle2 = true;
}
