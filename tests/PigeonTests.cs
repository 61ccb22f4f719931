/*
 * Tests the pigeon scripts of levels 3, 5, 6 and 7: the idle clip each picks by its name, the loop
 * of waypoint numbers, and each death. The fire pigeons fly their loop only after a shot at
 * another pigeon sets GUI_Controller1.dir. The idle pigeons of level 6 share static idle1 and
 * idle2 flags, which their deaths clear.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PigeonTests : Play {
	[Fact]
	public void Pigeon_flying_on_fire_idles_by_its_name_then_flies_its_loop_on_dir_and_dies_once_shot() {
		LoadLong(7);
		string[] idles = { "idle1", "idle2", "idle3", "hop", "goToFly" };
		for (int i = 0; i < idles.Length; i++)
			Assert.True(Playing(Find<pigeonflyonfire>("PIGEON_" + (i + 1) + ".7"), idles[i]));
		pigeonflyonfire pigeon = Find<pigeonflyonfire>("PIGEON_1.7");
		// PIGEON_5.7 is shot only to set dir, so PIGEON_1.7's death later on is the second kill.
		Shoot("PIGEON_5.7");
		Assert.Equal(new float[] { 2, 3, 4, 1, 2 }, Numbers(() => pigeon.number, 5, 80));
		Assert.True(Playing(pigeon, "fly"));
		ShootDead(pigeon, 2);
	}

	[Fact]
	public void Pigeon_on_fire_waits_for_dir_then_flies_its_loop_and_dies_once_shot() {
		LoadLong(5);
		pigeononfire pigeon = Find<pigeononfire>("PIGEON_1.5");
		Assert.True(Stays(pigeon));
		Shoot("PIGEON_3.5");
		Assert.Equal(new float[] { 2, 3, 4, 1, 2 }, Numbers(() => pigeon.number, 5, 80));
		ShootDead(pigeon, 2);
	}

	[Fact]
	public void Gliding_pigeon_flies_to_waypoints_1_and_3_glides_to_2_and_4_and_dies_once_shot() {
		LoadLong(3);
		pigeonglidingscript pigeon = Find<pigeonglidingscript>("PIGEON_1.3");
		Dictionary<float, string> clips = new Dictionary<float, string>();
		float last = pigeon.number;
		// A clip is noted only on a frame where number did not just change, so it is the clip of
		// the leg under way; the run stops once all four numbers have one.
		RunUntil(() => {
			if (pigeon.number == last) clips[last] = Playing(pigeon, "fly") ? "fly" : Playing(pigeon, "glide") ? "glide" : "other";
			last = pigeon.number;
			return clips.Count == 4;
		}, 80);
		Assert.Equal(new[] { "fly", "glide", "fly", "glide" }, new[] { clips[1], clips[2], clips[3], clips[4] });
		ShootDead(pigeon, 1);
	}

	[Fact]
	public void Idle_pigeons_idle_by_name_and_their_deaths_clear_idle1_or_idle2() {
		Load(6);
		Assert.True(Playing(Find<pigeonidlescript>("PIGEON_6.6"), "idle1"));
		Assert.True(Playing(Find<pigeonidlescript>("PIGEON_2.6"), "idle3"));
		Shoot("PIGEON_1.6");
		Run(0.1f);
		Assert.False(pigeonidlescript.idle1);
		Assert.True(pigeonidlescript.idle2);
		Shoot("PIGEON_2.6");
		Run(0.1f);
		Assert.False(pigeonidlescript.idle2);
		Assert.Equal(2, GUI_Controller1.killed);
		Assert.True(Playing(Find<pigeonidlescript>("PIGEON_2.6"), "groundedDeath"));
		Assert.Null(Find<Rigidbody>("PIGEON_1.6"));
	}
}
