/*
 * Checks how a round on level 1 ends. Shooting both target birds shows "Level complete" with the
 * kill count. Letting the time run out shows "Game over" with the birds held idle. A single shot
 * kills only the bird that was hit.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play {
	[Fact]
	public void Kills_reaching_the_target_clear_the_level() {
		Load(1);
		Shoot("SEAGULL_1.1");
		Run(1);
		Assert.False(GUI_Controller1.gamgui);
		// One kill left gamgui false above, so only this second kill reaches the target and opens
		// the result panel.
		Shoot("SEAGULL_2.1");
		Run(0.1f);
		GUI_Controller1 round = Find<GUI_Controller1>("GUI");
		Assert.True(GUI_Controller1.gamgui);
		Assert.Equal("Level complete", round.resultText.text);
		Assert.Equal("Kills 2 of 2", round.killsText.text);
	}

	[Fact]
	public void Time_running_out_ends_the_round_and_holds_the_birds() {
		Load(1);
		// Stepping 29.9 and then 0.1 seconds brackets the end of the round, so the panel must
		// appear only on the step that crosses it.
		Run(29.9f);
		Assert.False(GUI_Controller1.gamgui);
		Run(0.1f);
		Assert.Equal("Game over", Find<GUI_Controller1>("GUI").resultText.text);
		Seagull_Script gull = Find<Seagull_Script>("SEAGULL_1.1");
		Assert.True(Stays(gull));
		Assert.True(Playing(gull, "idle1"));
	}

	[Fact]
	public void A_shot_sets_dir_and_kills_that_bird_once() {
		Load(1);
		Shoot("SEAGULL_1.1");
		Run(0.1f);
		Seagull_Script gull = Find<Seagull_Script>("SEAGULL_1.1");
		Assert.True(GUI_Controller1.dir);
		Assert.True(Playing(gull, "groundedDeath"));
		Assert.Equal(0, (GameObject.Find("blood(Clone)").transform.position - controller.player.transform.position).magnitude);
		Assert.Equal(1, GUI_Controller1.killed);
		Assert.False(gull.GetComponent<BoxCollider>().enabled);
		Assert.NotNull(gull.GetComponent<Rigidbody>());
		// A second click on the dead bird is rejected, and the kill count below stays at 1.
		Assert.False(Engine.Click(gull.gameObject));
		Run(0.1f);
		Assert.Equal(1, GUI_Controller1.killed);
		Assert.False(Playing(Find<Seagull_Script>("SEAGULL_2.1"), "groundedDeath"));
	}
}
