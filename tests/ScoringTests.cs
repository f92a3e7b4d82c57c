/*
 * Checks scoring by placing fresh bullets on targets and setting the running level's static score
 * and life through reflection. It then reads the HUD labels and the menu's score table.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Hits, targets and the score table, as the levels' scripts keep them.
/// </summary>
public class ScoringTests : GameTest
{
	[Fact]
	public void LevelOneScoresEachColourAndShowsItOnTheHud()
	{
		Play(1);
		Hit(Tagged("Green")[0]);
		Assert.Equal(1, CanonShootingController.score);
		Hit(Tagged("Orange")[0]);
		Assert.Equal(3, CanonShootingController.score);
		Hit(Tagged("Blue")[0]);
		Assert.Equal(5, CanonShootingController.score);
		// The score starts from zero: Green gives 1, Orange 2 more, and Blue 2 more while taking
		// one life.
		Assert.Equal(4, CanonShootingController.playerLife);
		Assert.Equal(new string[] { "LEVEL ONE", "Name: Ann", "Hit Score: 5", "Life: 4" }, GUI.labels);
	}

	[Theory]
	[InlineData(2, "Blue", 12, 1)]
	[InlineData(2, "Red", 11, 2)]
	[InlineData(2, "Green", 11, 1)]
	[InlineData(2, "Yellow", 9, 2)]
	[InlineData(3, "Blue", 12, 1)]
	[InlineData(3, "Red", 12, 2)]
	[InlineData(3, "Green", 10, 1)]
	[InlineData(3, "Yellow", 9, 2)]
	public void LaterLevelsScoreEachColourByTheirRules(int level, string colour, int score, int lives)
	{
		Play(level);
		// From 10 and 2 the rows read: Blue adds 2 and takes a life on both levels. Red adds 1 on
		// level two and 2 on level three, Green adds 1 and then 0, and Yellow takes 1 on both.
		Set("score", 10);
		Set("playerLife", 2);
		GameObject cylinder = Tagged(colour)[0];
		Hit(cylinder);
		Assert.False(cylinder.rigidbody.isKinematic);
		Assert.Contains("Hit Score: " + score, GUI.labels);
		Assert.Contains("Life: " + lives, GUI.labels);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void ARedHitLeavesAPickupOnScreenThatABulletTakesForAPoint(int level)
	{
		Play(level);
		Hit(Tagged("Red")[0]);
		GameObject pickup = Assert.Single(Tagged("SpecialScore"));
		Vector3 at = pickup.transform.position;
		// At 25 pixels a unit, the 800-pixel screen spans 16 units either side of the camera's x
		// of 0.
		Assert.InRange(at.x, -16, 16);
		Assert.InRange(at.y, -10, 7);
		Assert.Equal(5, at.z);
		Set("score", 10);
		// Clear of the cylinders, so that the bullet meets the pickup alone.
		pickup.transform.position = new Vector3(0, -12, 5);
		Hit(pickup);
		Assert.Contains("Hit Score: 11", GUI.labels);
		Assert.Empty(Tagged("SpecialScore"));
	}

	[Theory]
	[InlineData(1, 28, "Green", "LEVEL TWO", 29, 4)]
	[InlineData(2, 39, "Blue", "LEVEL THREE", 41, 2)]
	public void AScoreReachingOrSteppingOverTheTargetLoadsTheNextLevel(int level, int score, string colour, string next, int nextScore, int nextLives)
	{
		Play(level);
		Set("score", score);
		// For example, 28 plus Green's 1 makes 29 on level one, and 39 plus Blue's 2 makes 41 on
		// level two. Hit's frame already runs the load, and the next frame draws the new HUD.
		Hit(Tagged(colour)[0]);
		Assert.Equal(level + 1, Engine.level);
		Engine.Frame();
		Assert.Equal(new string[] { next, "Name: Ann", "Hit Score: " + nextScore, "Life: " + nextLives }, GUI.labels);
	}

	[Theory]
	[InlineData(1, 27)]
	[InlineData(3, 48)]
	public void TheLastLifeSavesTheScoreOnceUnderTheNameAndLoadsTheMenu(int level, int score)
	{
		Play(level);
		Set("score", score);
		Set("playerLife", 1);
		// 27 plus Blue's 2 gives Ann:29. Each test's fresh prefs file leaves the other four rows
		// empty, shown as :0.
		Hit(Tagged("Blue")[0]);
		Assert.Equal(0, Engine.level);
		Engine.Frame();
		Assert.Equal(new string[] { "Ann:" + (score + 2), ":0", ":0", ":0", ":0" }, GUI.labels.TakeLast(5));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void TheTableKeepsTheFiveHighestScoresInOrderWithTheirNames(int level)
	{
		foreach((string name, int score) in new (string, int)[] { ("Ann", 10), ("Bob", 20), ("Cid", 5), ("Dee", 7), ("Eve", 3), ("Fay", 8) })
		{
			Play(level);
			MainMenuController.EnterTextbox = name;
			Set("score", score);
			// A life of 0 ends the run on the next frame, which saves the score. Of the six
			// scores, Eve's 3 falls off the five-row table.
			Set("playerLife", 0);
			Engine.Frame();
		}
		Engine.Frame();
		Assert.Equal(new string[] { "Bob:20", "Ann:10", "Fay:8", "Dee:7", "Cid:5" }, GUI.labels.TakeLast(5));
	}
}
