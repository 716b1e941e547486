/*
 * Drives the race scene's checkpoint and diamond scripts through the GameTest helpers. Each test
 * starts a race with Race. Hit then calls OnTriggerEnter on the named checkpoint or diamond with a
 * car's collider. The test then reads the menus' canvases and texts and the PlayerPrefs that the
 * scripts store. Frames advances the host's loop to reach timed effects, at 0.02 s of game time
 * per frame while the time scale is 1.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CheckpointTests : GameTest
{
	[Fact]
	public void WinningLevelOneUnlocksTheNextStoresDiamondsShowsAnAdAndStopsTheEngine()
	{
		// The asserts below show that hits by final Suv 1 count as "You" and hits by fianl suv 2
		// count as "Compititor".
		Race(0, 1);
		Hit("Diamond1", "final Suv 1");
		foreach (string car in new[] { "final Suv 1", "fianl suv 2", "final Suv 1", "fianl suv 2" })
			Hit("checkPoint", car);
		// After four alternating hits the score is 2 to 2 and the race is still open, so no result
		// canvas is up yet.
		Assert.Equal(("2", "2"), (Get<Text>("/MainMenu/You/Text").text, Get<Text>("/MainMenu/Compititor/Text").text));
		Assert.False(Get<Canvas>("LevelUpMenu").enabled);
		// Clears what was printed so far, so the Contains checks below see only what the winning
		// hit prints; it also fails the test if a script threw.
		Said();

		// The fifth hit, by the player, makes the score 3 to 2 and ends the race won. Level and
		// unlockLevel both go from 1 to 2, and the one diamond picked up is stored in
		// totalDaimand.
		Hit("checkPoint", "final Suv 1");

		Assert.True(Get<Canvas>("LevelUpMenu").enabled);
		Assert.False(Get<Canvas>("MainMenu").enabled);
		Assert.Equal(("3", "2", "1"), (Get<Text>("wyou").text, Get<Text>("wcompititor").text, Get<Text>("wdaimond").text));
		Assert.Equal((2, 2, 1), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel"), PlayerPrefs.GetInt("totalDaimand")));
		Assert.Contains("sound HighAcc stops", Said());
		// 102 frames at 0.02 s each are 2.04 s of game time, after which the test expects the
		// interstitial to have been shown.
		Frames(102);
		Assert.Contains("ZZZZZZZZZZ: show a blank interstitial", Said());
	}

	/// <summary>
	/// Here five hits end the race 2 to 3 against the player. totalDaimand goes from the stored 4
	/// to 5 with the diamond picked up, and Level and unlockLevel stay at 1.
	/// </summary>
	[Fact]
	public void LosingBelowTheTargetShowsTheFailedMenuKeepsTheLevelAndStoresDiamonds()
	{
		Race(0, 1);
		PlayerPrefs.SetInt("totalDaimand", 4);
		Hit("Diamond1", "final Suv 1");
		foreach (string car in new[] { "final Suv 1", "fianl suv 2", "final Suv 1", "fianl suv 2", "fianl suv 2" })
			Hit("checkPoint", car);

		Assert.True(Get<Canvas>("LevelFailedMenu").enabled);
		Assert.False(Get<Canvas>("LevelUpMenu").enabled);
		Assert.Equal(("2", "3", "5"), (Get<Text>("fyou").text, Get<Text>("fcompititor").text, Get<Text>("ftarget").text));
		Assert.Equal((1, 1, 5), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel"), PlayerPrefs.GetInt("totalDaimand")));
	}

	/// <summary>
	/// The checkpoint counts are set directly, so that a single opponent hit ends the race with the
	/// player behind. unlockLevel is set to the level first, so an unchanged value shows that a
	/// loss raises nothing. Each pass calls Race again, which reloads the scenes, while PlayerPrefs
	/// carry over and are overwritten here.
	/// </summary>
	[Fact]
	public void FailingLevelsSevenAndSixteenKeepsTheLevelLocked()
	{
		foreach ((int level, int player, int opponents) in new[] { (7, 5, 10), (16, 10, 24) })
		{
			CarDriver car = Race(0, level);
			PlayerPrefs.SetInt("unlockLevel", level);
			car.countCheckPointPlayer = player;
			car.countCheckPointEnemy = opponents;

			Hit("checkPoint", "fianl suv 2");

			Assert.True(Get<Canvas>("LevelFailedMenu").enabled);
			Assert.Equal((level, level), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel")));
		}
	}

	/// <summary>
	/// At Level 20 nothing rises. From Level 1 with unlock 5, Level goes to 2 and unlock stays 5,
	/// since a lower level never pulls it down.
	/// </summary>
	[Fact]
	public void LevelUpStopsAtTwentyAndTheUnlockOnlyRises()
	{
		Race(0, 20);
		checkPointScript point = Get<checkPointScript>("checkPoint");
		PlayerPrefs.SetInt("unlockLevel", 20);
		point.levelUpValueSet();
		Assert.Equal((20, 20), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel")));

		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetInt("unlockLevel", 5);
		point.levelUpValueSet();
		Assert.Equal((2, 5), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel")));

		// Level is still 2 from the call above, so it becomes 3, and unlock is raised from 2 to 3
		// to match.
		PlayerPrefs.SetInt("unlockLevel", 2);
		point.levelUpValueSet();
		Assert.Equal((3, 3), (PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("unlockLevel")));
	}

	[Fact]
	public void NextCheckpointIsNeverThePreviousOne()
	{
		Race(0, 1);
		activeSuv race = Get<activeSuv>("Main Camera");
		int previous = race.previous;
		for (int i = 0; i < 300; i++)
		{
			race.activeCheckPoint();
			// The 36 entries of race.g are the checkpoints. Exactly one must be active after each
			// call, and it must differ from the one picked before.
			int[] active = Enumerable.Range(0, 36).Where(n => race.g[n].activeSelf).ToArray();
			Assert.Single(active);
			Assert.NotEqual(previous, active[0]);
			previous = active[0];
		}
	}

	/// <summary>
	/// The diamond's z rotation must change within one frame. A hit by fianl suv 2 leaves the
	/// diamond in place; only the player's hit takes it.
	/// </summary>
	[Fact]
	public void DiamondSpinsCountsAPlayersPickUpAndComesBackAfterTwelveSeconds()
	{
		Race(0, 1);
		Transform diamond = Get<Transform>("Diamond1");
		float turned = diamond.rotation.z;
		Frames();
		Assert.NotEqual(turned, diamond.rotation.z);

		Hit("Diamond1", "fianl suv 2");
		Assert.True(diamond.renderer.enabled);
		Said();
		Hit("Diamond1", "final Suv 1");
		Assert.False(diamond.renderer.enabled);
		Assert.False(diamond.collider.enabled);
		Assert.Equal(1, Get<CarDriver>("final Suv 1").countDaimond);
		Assert.Equal("1", Get<Text>("/MainMenu/Daimond/Text").text);
		Assert.Contains("sound daimondSound plays", Said());

		// 590 frames are 11.8 s, so the diamond is still hidden. 20 more frames bring the total to
		// 12.2 s, past twelve seconds, and both the renderer and the collider come back.
		Frames(590);
		Assert.False(diamond.renderer.enabled);
		Frames(20);
		Assert.True(diamond.renderer.enabled);
		Assert.True(diamond.collider.enabled);
	}
}
