/*
 * Tests that rebuild the scene through Program.Build and drive it with Program.Step, checking its
 * printed status and the static fields on playercar and score. Cars runs the given number of empty
 * steps and returns the spawned clones. The tests share static state.
 */
using UnityEngine;
using Xunit;

// One class: the tests share static state.
public class GameTests
{
	static GameObject[] Cars(int periods)
	{
		GameObject.Load(Program.Build());
		for (int i = 0; i < periods; i++) Program.Step("");
		return Program.Spawned();
	}

	[Fact]
	public void SpawnsOnePairEachPeriodOnMatchingLanes()
	{
		var cars = Cars(2);
		var lanes = GameObject.Find("spawner").GetComponent<playercar>();
		// After two periods there are four clones; the second pair is a player then an enemy, at
		// the lanes picked by playercar.rnum.
		Assert.Equal((4, "Player", lanes.obj[playercar.rnum].transform.position, lanes.obj_enemy[playercar.rnum].transform.position),
			(cars.Length, cars[2].tag, cars[2].transform.position, cars[3].transform.position));
	}

	[Fact]
	public void TapOnTheLightSwitchesIt()
	{
		Cars(0);
		Assert.Null(GameObject.Find("explosion") ?? GameObject.Find("page"));
		playercar.count = 2;
		// A tap at (9, 9), away from the light at (0, 3), leaves it green and plays nothing.
		Assert.Contains("light green; sound ;", Program.Step("9 9"));
		Assert.Contains("light red; sound signal;", Program.Step("0 3"));
		Assert.Equal(0, playercar.count);
		Assert.Contains("light green;", Program.Step("0 3"));
	}

	[Fact]
	public void OnlyAPlayerCarScores()
	{
		var cars = Cars(1);
		var next = $"score {score.score1 + 1}";
		// cars[1] is the enemy of the first pair, so sending it must not raise the score.
		Assert.DoesNotContain(next, Program.Step(cars[1].name));
		Assert.EndsWith(next, Program.Step(cars[0].name));
		Assert.Equal(next, "score " + GameObject.Find("scoreline").GetComponent<score>().scor_var.text);
	}
}
