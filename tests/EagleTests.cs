/*
 * Tests the two eagles: level 9's attackScript, which holds still on idleBranch3 until a shot at a
 * duck sets GUI_Controller1.dir and then dives at starttarget, and level 8's catchingpray, which
 * hunts the one preyscript duck it left enabled. A catch ends the round in a game over a few
 * seconds later, and the timing is checked on both sides. Shooting the eagle first, or while it
 * carries its prey, leads to other outcomes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EagleTests : Play {
	[Fact]
	public void Eagle_idles_until_dir_then_dives_and_ends_the_round_3_s_after_its_catch() {
		LoadLong(9);
		attackScript eagle = Find<attackScript>("EAGLE2.9");
		Assert.True(Stays(eagle));
		Assert.True(Playing(eagle, "idleBranch3"));
		// Shooting a duck, not the eagle, sets dir and starts the dive.
		Shoot("DUCK_1.9");
		Assert.True(RunUntil(() => Playing(eagle, "catchPrey"), 5));
		Assert.Equal(25, eagle.moveSpeed);
		Assert.True(Distance(eagle, eagle.starttarget) < 3);
		// 2.9 s, then 0.2 s more: the game over falls between 2.9 and 3.1 s after the catch.
		Run(2.9f);
		Assert.False(GUI_Controller1.gameover);
		Run(0.2f);
		Assert.True(GUI_Controller1.gameover);
		Assert.Equal("Game over", Find<GUI_Controller1>("GUI").resultText.text);
	}

	[Fact]
	public void Eagle_shot_before_its_dive_dies_and_no_game_over_follows() {
		LoadLong(9);
		Shoot("EAGLE2.9");
		Run(5);
		attackScript eagle = Find<attackScript>("EAGLE2.9");
		Assert.True(Playing(eagle, "deathFloor"));
		Assert.False(attackScript.fire);
		Assert.False(GUI_Controller1.gameover);
	}

	[Fact]
	public void Hunting_eagle_leaves_one_duck_swimming_carries_the_other_off_as_the_prey_flee_and_ends_the_round_2_s_later() {
		LoadLong(8);
		catchingpray eagle = Find<catchingpray>("EAGLE_1.8");
		Assert.Single(eagle.starttarget, duck => !duck.GetComponent<preyscript>().enabled && duck.GetComponent<duckswimming>().enabled);
		duckswimming swimmer = eagle.starttarget.Select(duck => duck.GetComponent<duckswimming>()).Single(duck => duck.enabled);
		preyscript prey = Catch(eagle);
		duckaspreys duck3 = Find<duckaspreys>("DUCK_3.8");
		birdasprey duck4 = Find<birdasprey>("DUCK_4.8");
		// Each fleeing duck should be over 5 units nearer its fdestination after half a second.
		Transform[] fleeing = { prey.transform, duck3.transform, duck4.transform }, destinations = { prey.fdestination, duck3.fdestination, duck4.fdestination };
		float[] before = fleeing.Select((duck, i) => Distance(duck, destinations[i])).ToArray();
		float home = Distance(eagle, eagle.starttarget2);
		Run(0.5f);
		Assert.True(catchingpray.eaglebird && Playing(eagle, "flyPrey") && Distance(eagle, eagle.starttarget2) < home - 2);
		Assert.All(fleeing.Select((duck, i) => before[i] - Distance(duck, destinations[i])), closer => Assert.True(closer > 5));
		Assert.True(Playing(prey, "idle2") && Playing(duck3, "idle2") && Playing(duck4, "idle1") && Playing(swimmer, "swim"));
		// With the 0.5 s above, there is no game over 1.9 s after the catch, but there is one 2.1
		// s after it.
		Run(1.4f);
		Assert.False(GUI_Controller1.gameover);
		Run(0.2f);
		Assert.True(GUI_Controller1.gamgui && GUI_Controller1.gameover);
	}

	[Fact]
	public void Hunting_eagle_shot_while_it_carries_its_prey_drops_the_fleeing_ducks_dead() {
		LoadLong(8);
		catchingpray eagle = Find<catchingpray>("EAGLE_1.8");
		preyscript prey = Catch(eagle);
		Run(0.2f);
		Shoot(eagle.name);
		Run(0.1f);
		// Static, and so cleared by Play.Load, along with eaglebird, before each level.
		Assert.True(catchingpray.eagledied);
		// The carried prey and DUCK_3.8 both drop dead; DUCK_4.8 is not checked.
		foreach (Component duck in new Component[] { prey, Find<duckaspreys>("DUCK_3.8") }) {
			Assert.True(Playing(duck, "groundedDeath"));
			Assert.False(duck.GetComponent<BoxCollider>().enabled);
		}
	}

	/// <summary>Runs level 8 until its eagle reaches its prey; the prey.</summary>
	static preyscript Catch(catchingpray eagle) {
		preyscript prey = eagle.starttarget.Select(duck => duck.GetComponent<preyscript>()).Single(duck => duck.enabled);
		Assert.True(RunUntil(() => eagle.birdcatch, 20));
		Assert.True(Distance(eagle, prey) < 2);
		return prey;
	}

	[Fact]
	public void Hunting_eagle_shot_first_sets_eagledied() {
		LoadLong(8);
		Shoot("EAGLE_1.8");
		Run(4);
		Assert.True(catchingpray.eagledied);
		Assert.True(Playing(Find<catchingpray>("EAGLE_1.8"), "deathFloor"));
		Assert.False(GUI_Controller1.gameover);
	}
}
