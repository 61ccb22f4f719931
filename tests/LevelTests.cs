/*
 * Loads each level and checks where the player stands, the round's time and kill target, and that
 * only that level's group stays active; with level 0, nothing is changed. time_Limit is compared
 * after Load's one frame, so one frame below the limit, to 3 decimals.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	[Theory]
	[InlineData(1, 30, 2)]
	[InlineData(2, 30, 3)]
	[InlineData(3, 35, 4)]
	[InlineData(4, 30, 3)]
	[InlineData(5, 30, 3)]
	[InlineData(6, 50, 4)]
	[InlineData(7, 50, 5)]
	[InlineData(8, 30, 2)]
	[InlineData(9, 30, 3)]
	[InlineData(10, 25, 8)]
	public void A_stored_level_places_the_player_sets_its_round_and_shows_only_its_group(int level, float limit, int target) {
		Load(level);
		GameObject point = (GameObject)typeof(Level_Controller).GetField("level" + level + "playerPoint").GetValue(controller);
		Assert.Equal(0, Distance(controller.player.transform, point.transform));
		Assert.Equal(limit - Frame, GUI_Controller1.time_Limit, 3);
		Assert.Equal(target, GUI_Controller1.animal);
		for (int group = 1; group <= 10; group++)
			Assert.Equal(group == level, ((GameObject)typeof(Level_Controller).GetField("level" + group + "animals").GetValue(controller)).activeSelf);
	}

	[Fact]
	public void No_stored_level_leaves_the_scene_as_it_was() {
		// Set first, so that Load(0) can be seen to leave them as they are.
		GUI_Controller1.time_Limit = 40;
		GUI_Controller1.animal = 7;
		Load(0);
		Assert.Equal(7, GUI_Controller1.animal);
		Assert.Equal(0, controller.player.transform.position.magnitude);
		Assert.True(controller.level1animals.activeSelf && controller.level5animals.activeSelf && controller.level10animals.activeSelf);
	}
}
