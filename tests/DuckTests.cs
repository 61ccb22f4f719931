/*
 * Checks each duck script through its number field, which changes as waypoints are reached, and
 * through Play.ShootDead, which shoots the duck and checks its death clip and the kill count.
 * Levels come from LoadLong, so the round outlasts the loops. The fly-off ducks first wait at
 * waypoint 4; then a shot at DUCK_3.2 sets GUI_Controller1.dir, number starts again at 2, and the
 * duck heads for starttarget3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DuckTests : Play {
	static readonly float[] loop = { 2, 3, 4, 1, 2 };

	[Fact]
	public void Prey_swims_its_loop_and_dies_once_shot() { HuntedDuckSwimsAndDies<preyscript>(duck => duck.number); }

	[Fact]
	public void Swimming_duck_swims_its_loop_as_catchingpray_switched_it_on_and_dies_once_shot() { HuntedDuckSwimsAndDies<duckswimming>(duck => duck.number); }

	/// <summary>Level 8 with its eagle off, so that the duck that catchingpray switched to T swims on.</summary>
	void HuntedDuckSwimsAndDies<T>(System.Func<T, float> number) where T : MonoBehaviour {
		LoadLong(8);
		catchingpray eagle = Find<catchingpray>("EAGLE_1.8");
		// Turned off after the first frame, once the hunted duck is already chosen, so the eagle
		// never dives.
		eagle.gameObject.SetActive(false);
		T duck = eagle.starttarget.Select(bird => bird.GetComponent<T>()).Single(script => script.enabled);
		Assert.Equal(loop, Numbers(() => number(duck), 5, 80));
		Assert.True(Playing(duck, "swim"));
		ShootDead(duck, 1);
	}

	[Fact]
	public void Duck_as_prey_swims_its_loop_and_dies_once_shot() {
		LoadLong(4);
		duckaspreys duck = Find<duckaspreys>("DUCK_1.4");
		Assert.Equal(loop.Take(4), Numbers(() => duck.number, 4, 80));
		ShootDead(Find<duckaspreys>("DUCK_2.4"), 1);
	}

	[Fact]
	public void Bird_as_prey_swims_its_loop_even_while_the_round_is_over_and_dies_once_shot() {
		LoadLong(2);
		GUI_Controller1.gamgui = true;
		birdasprey duck = Find<birdasprey>("DUCK_3.2");
		Assert.Equal(loop, Numbers(() => duck.number, 5, 80));
		ShootDead(duck, 1);
	}

	[Fact]
	public void Flyaway_duck_swims_its_loop_flies_off_on_dir_and_counts_one_kill() {
		LoadLong(2);
		duck_flyaway duck = Find<duck_flyaway>("DUCK_1.2");
		Assert.Equal(loop.Take(4), Numbers(() => duck.number, 4, 80));
		Assert.True(RunUntil(() => duck.number == 4, 80));
		Shoot("DUCK_3.2");
		Assert.Equal(new float[] { 2, 3 }, Numbers(() => duck.number, 2, 20));
		Assert.True(RunUntil(() => Distance(duck, duck.starttarget3) < 3, 20));
		// Two kills, as DUCK_3.2, shot earlier to set dir, is counted as well.
		ShootDead(duck, 2);
	}

	[Fact]
	public void Duck_flying_on_fire_flies_off_on_dir_and_counts_one_kill() {
		LoadLong(2);
		duckflyingonfire duck = Find<duckflyingonfire>("DUCK_2.2");
		Assert.True(RunUntil(() => duck.number == 4, 80));
		Shoot("DUCK_3.2");
		Assert.Equal(new float[] { 2, 3 }, Numbers(() => duck.number, 2, 20));
		Assert.True(RunUntil(() => Distance(duck, duck.starttarget3) < 3, 20));
		Run(0.1f);
		Assert.True(Playing(duck, "idle1"));
		ShootDead(duck, 2);
	}
}
