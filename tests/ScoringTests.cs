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
		Assert.InRange(at.x, -16, 16);
		Assert.InRange(at.y, -10, 7);
		Assert.Equal(5, at.z);
		Set("score", 10);
		Hit(pickup);
		Assert.Contains("Hit Score: 11", GUI.labels);
		Assert.Empty(Tagged("SpecialScore"));
	}

	[Fact]
	public void LevelOneAtItsTargetLoadsLevelTwoWithItsScoreAndFourLives()
	{
		Play(1);
		Set("score", 28);
		Hit(Tagged("Green")[0]);
		Assert.Equal(2, Engine.level);
		Engine.Frame();
		Assert.Equal(new string[] { "LEVEL TWO", "Name: Ann", "Hit Score: 29", "Life: 4" }, GUI.labels);
	}

	[Fact]
	public void LevelOnesLastLifeSavesTheScoreUnderTheNameAndLoadsTheMenu()
	{
		PlayerPrefs.SetInt("0score", 3);
		PlayerPrefs.SetString("0UName", "Bob");
		Play(1);
		Set("score", 5);
		Set("playerLife", 1);
		Hit(Tagged("Blue")[0]);
		Assert.Equal(0, Engine.level);
		Engine.Frame();
		Assert.Contains("Ann:7", GUI.labels);
	}
}
