/*
 * Checks seagull movement: the grounded bird cycles its number through 2, 3, 4, 1, 2 and its death
 * sets flying, while the flying bird waits for a shot, then passes its three start targets and
 * glides.
 */
using Xunit;

public class SeagullTests : Play {
	[Fact]
	public void Seagull_flies_its_loop_and_its_death_sets_flying() {
		LoadLong(1);
		Seagull_Script gull = Find<Seagull_Script>("SEAGULL_1.1");
		// The expected values show the number wrapping from 4 back to 1.
		Assert.Equal(new float[] { 2, 3, 4, 1, 2 }, Numbers(() => gull.number, 5, 80));
		Assert.True(Playing(gull, "fly"));
		Assert.False(Seagull_Script.flying);
		Shoot("SEAGULL_1.1");
		Run(0.1f);
		Assert.True(Seagull_Script.flying);
	}

	[Fact]
	public void Flying_seagull_waits_for_dir_then_flies_waits_and_glides_in() {
		LoadLong(1);
		Seagull_flying gull = Find<Seagull_flying>("SEAGULL_3.1");
		Assert.True(Stays(gull));
		Shoot("SEAGULL_1.1");
		Assert.True(RunUntil(() => gull.number == 2, 20));
		Assert.True(Distance(gull, gull.starttarget) < 3);
		Assert.True(RunUntil(() => Distance(gull, gull.starttarget2) < 3, 20));
		// Stepping to just before and just after waitfire shows number changing from 2 to 3 only
		// once the wait has passed.
		Run(gull.waitfire - 0.1f);
		Assert.Equal(2, gull.number);
		Run(0.2f);
		Assert.Equal(3, gull.number);
		Assert.True(RunUntil(() => Distance(gull, gull.starttarget3) < 20, 20));
		Run(0.1f);
		Assert.True(Playing(gull, "glide"));
	}
}
