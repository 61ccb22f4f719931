/*
 * Tracks the boat's number field as it passes its waypoints, then checks that it stops once gamgui
 * is set.
 */
using Xunit;

public class BoatTests : Play {
	[Fact]
	public void Boat_sails_its_seven_waypoints_and_holds_still_while_the_round_is_over() {
		LoadLong(4);
		boatmoving boat = Find<boatmoving>("BOAT_1.4");
		Assert.Equal(new float[] { 2, 3, 4, 5, 6, 7, 1, 2 }, Numbers(() => boat.number, 8, 200));
		GUI_Controller1.gamgui = true;
		Assert.True(Stays(boat));
	}
}
