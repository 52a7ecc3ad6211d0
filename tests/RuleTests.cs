/*
 * Tests drive the game through scripted commands, then check saved PlayerPrefs values, the active
 * scene, which objects are shown, and how often sounds and ads appear in the returned output.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules, branches and guards that the jobs rest on.</summary>
public class RuleTests : Game {

	[Fact]
	public void ClearingTheHighestUnlockedLevelUnlocksTheNextOnceAndAnOlderOneNothing() {
		Run("click Play", "click MissionOne");
		// The wait output is appended so that a repeated success sound after the clear is also
		// counted.
		string cleared = Clear(1) + Run("wait 2");
		Assert.Equal(1, Count(cleared, "[sound] Success"));
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel1"));
		Run("click Next");
		// A second clear here must leave the counter at 2; only the clear after the next Next
		// raises it to 3.
		Clear(1);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel1"));
		Run("click Next");
		Clear(2);
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel1"));
	}

	[Fact]
	public void ClearingAMissionWithFiveUnlockedFinishesItAndRaisesMissionsOnlyFromThatMission() {
		Run("click Play");
		ClearMissions(1);
		Assert.Equal("MissionSelection", SceneManager.sceneName);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedMissions"));
		Assert.False(Shown("Mission2Lock"));
		Run("click MissionOne");
		Clear(3);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedMissions"));
		Run("click Next");
		Assert.Equal("MissionSelection", SceneManager.sceneName);
	}

	[Fact]
	public void FirstRunSeedsKeepSavedProgressAndCoinsAreZeroedOnlyOnTheFirstLevelOfARun() {
		// Progress is saved before Play, so the asserts show that first-run seeding keeps it.
		PlayerPrefs.SetInt("UnlockedMissions", 3);
		PlayerPrefs.SetInt("UnlockedLevel1", 3);
		Run("click Play");
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedMissions"));
		Assert.False(Shown("Mission3Lock"));
		Run("click MissionOne");
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevel1"));
		Assert.False(Shown("Level3Lock"));
		Run("click LevelOne");
		// Coins are set mid-run, so level three must keep 70 rather than zero them.
		PlayerPrefs.SetInt("Coins", 70);
		Run("click BacktoMainMenu", "click Play", "click MissionOne", "click LevelThree");
		Assert.Equal(3, StaticVariables.Levelid);
		Assert.Equal(70, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevelOnce() {
		PlayLevelOne();
		// The extra wait gives a repeated fail sound or ad time to appear in the counted output.
		string failed = Run("wait 150", "wait 2");
		Assert.True(Shown("FailDialouge"));
		Assert.Equal(1, Count(failed, "[sound] Fail"));
		Assert.Equal(1, Count(failed, "[ad] showAd gameplay-end-unit"));
	}

	[Fact]
	public void ACheckpointAdvancesOncePerHalfSecondAndNoneFollowsTheLast() {
		PlayLevelOne();
		Run("touch Player L1Marker1", "touch Player L1Marker2");
		Assert.True(Shown("L1Marker2"));
		Assert.False(Shown("L1Marker3"));
		// Marker2 is touched again after half a second, and only then does Marker3 end the
		// checkpoints.
		Run("wait 0.5", "touch Player L1Marker2", "wait 0.5", "touch Player L1Marker3");
		Assert.Null(GameObject.FindGameObjectWithTag("destPoints"));
	}
}
