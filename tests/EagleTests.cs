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
		Shoot("DUCK_1.9");
		Assert.True(RunUntil(() => Playing(eagle, "catchPrey"), 5));
		Assert.Equal(25, eagle.moveSpeed);
		Assert.True(Distance(eagle, eagle.starttarget) < 3);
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
	public void Hunting_eagle_leaves_one_duck_swimming_catches_the_other_and_ends_the_round_2_s_later() {
		LoadLong(8);
		catchingpray eagle = Find<catchingpray>("EAGLE_1.8");
		Assert.Single(eagle.starttarget, duck => !duck.GetComponent<preyscript>().enabled && duck.GetComponent<duckswimming>().enabled);
		Transform prey = eagle.starttarget.Single(duck => duck.GetComponent<preyscript>().enabled);
		Assert.True(RunUntil(() => Playing(eagle, "catchPrey"), 20));
		Assert.True(Distance(eagle, prey) < 1.5f);
		Run(1.9f);
		Assert.False(GUI_Controller1.gameover);
		Run(0.2f);
		Assert.True(GUI_Controller1.gamgui && GUI_Controller1.gameover);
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
