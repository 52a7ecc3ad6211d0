/*
 * Drives the game through Program's text commands, starting from the main menu that Game's
 * constructor loads, and checks the printed lines, scene names, object activity, saved preferences
 * and static variables. The helpers in Game chain commands to reach later states: PlayLevelOne
 * opens level 1 and starts it, Clear plays a level to its success dialog, and ClearMissions
 * unlocks later missions by clearing all their levels in order. Every command runs at least one
 * 0.02-second frame, so waits are counted in those frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the jobs list, in its order.</summary>
public class JobTests : Game {
	/// <summary>
	/// The exit dialog hides all four menu buttons, and answering No shows them again.
	/// </summary>
	static readonly string[] menuButtons = { "play", "exit", "fb", "moreapps" };
	/// <summary>
	/// These HUD parts are hidden whenever a dialog is up and shown while a level plays.
	/// </summary>
	static readonly string[] hud = { "Controls", "Pausebtn", "Timebar", "CoinBar" };

	[Fact]
	public void MainMenuSetsUpTheAdsAndShowsTheEndInterstitialWhenReachedAgain() {
		// Output already holds the lines from the constructor's load of scene 0, so the menu's
		// start-up ad calls are checked before any command.
		Assert.Contains("[ad] initBanner banner-unit TopLeft", Output);
		foreach (string unit in new[] { "gameplay-end-unit", "selection-unit", "exit-unit" })
			Assert.Contains("[ad] loadAd " + unit, Output);
		Assert.Contains("[ad] showBanner banner-unit", Output);
		Assert.DoesNotContain("showAd", Output);
		string back = Run("click Play", "click backbtnfun");
		// The banner setup must come straight after the scene line when the menu loads a second
		// time.
		Assert.Contains("[scene] MainMenu\n[ad] initBanner banner-unit TopLeft", back);
		Assert.Contains("[ad] showAd gameplay-end-unit", back);
	}

	[Fact]
	public void PlayOpensTheMissionPickerBehindTheLoadingImage() {
		GameObject loading = Obj("LoadingImg");
		// The sound comes before the scene line because a requested load happens only at the end
		// of the frame.
		Assert.Contains("[sound] ButtonClick\n[scene] MissionSelection", Run("click Play"));
		Assert.True(loading.activeSelf);
	}

	[Fact]
	public void LeavingShowsTheExitDialogAndNoOrYesAnswersIt() {
		Assert.Contains("[ad] showAd exit-unit", Run("click Exit"));
		Assert.True(Shown("dialogexit"));
		Assert.All(menuButtons, button => Assert.False(Shown(button)));
		Run("click No");
		Assert.False(Shown("dialogexit"));
		Assert.All(menuButtons, button => Assert.True(Shown(button)));
		// Count matches whole lines, so this shows that a second Escape while the dialog is open
		// gives no second exit ad.
		Assert.Equal(1, Count(Run("key Escape", "key Escape"), "[ad] showAd exit-unit"));
		Assert.True(Shown("dialogexit"));
		Assert.Equal(1, Count(Run("click No", "key Escape"), "[ad] showAd exit-unit"));
		Assert.Contains("[sound] ButtonClick\n[quit]", Run("click Yes"));
	}

	[Fact]
	public void MoreAppsOpensTheStorePageAndFeedbackPlaysTheButtonSound() {
		string clicked = Run("click MoreApps", "click FeedBack");
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example+Developer", clicked);
		Assert.Equal(2, Count(clicked, "[sound] ButtonClick"));
	}

	[Fact]
	public void MissionPickerOpensOnlyUnlockedMissions() {
		Run("click Play");
		// With fresh preferences only mission 1 is unlocked.
		Assert.False(Shown("Mission1Lock"));
		Assert.True(Shown("Mission2Lock"));
		Assert.True(Obj("Mission1Button").GetComponent<Button>().enabled);
		Assert.False(Obj("Mission2Button").GetComponent<Button>().enabled);
		// Clicking a locked mission leaves the picker open.
		Run("click MissionTwo");
		Assert.Equal("MissionSelection", SceneManager.sceneName);
		Run("click backbtnfun");
		Assert.Equal("MainMenu", SceneManager.sceneName);
		Run("click Play");
		GameObject loading = Obj("loadingIMG");
		Run("click MissionOne");
		Assert.True(loading.activeSelf);
		Assert.Equal("LevelSelection1", SceneManager.sceneName);
		Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel1"));
	}

	[Fact]
	public void LevelPickersOpenOnlyUnlockedLevelsAndTheFourthShowsItsInterstitial() {
		Run("click Play", "click MissionOne");
		Assert.False(Shown("Level1Lock"));
		Assert.True(Shown("Level2Lock"));
		Assert.True(Obj("Level1Button").GetComponent<Button>().enabled);
		Assert.False(Obj("Level2Button").GetComponent<Button>().enabled);
		Run("click LevelTwo");
		Assert.Equal("LevelSelection1", SceneManager.sceneName);
		Run("click backbtnfun");
		Assert.Equal("MissionSelection", SceneManager.sceneName);
		Run("click MissionOne", "click LevelOne");
		Assert.Equal("Gameplay", SceneManager.sceneName);
		Assert.Equal(1, StaticVariables.Levelid);
		Run("click BacktoMainMenu", "click Play");
		// Clears levels 1 to 15 from the mission picker, and so unlocks mission four.
		ClearMissions(3);
		string opened = Run("click MissionFour");
		// Only the fourth picker loads and shows its interstitial as it opens, in that order after
		// the scene line.
		Assert.Contains("[scene] LevelSelection4\n[ad] loadAd selection-unit\n[ad] showAd selection-unit", opened);
	}

	[Fact]
	public void LevelStartsOnItsMissionDialogAndPlayStartsIt() {
		PlayerPrefs.SetInt("Coins", 70);
		Run("click Play", "click MissionOne", "click LevelOne");
		// The saved coins read 0 once the level scene has opened.
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Assert.True(Shown("MissionDialouge"));
		Assert.Contains("Reach Finish Point", Obj("TextMission").GetComponent<Text>().text);
		// Time is frozen while the mission dialog is up.
		Assert.Equal(0, Time.timeScale);
		Assert.All(hud, part => Assert.False(Shown(part)));
		Assert.True(Shown("Level1") && Shown("Level1On"));
		Assert.False(Shown("Level1Off") || Shown("Level2"));
		Assert.Equal(150, StaticVariables.targetTime);
		Run("click Play");
		Assert.Equal(1, Time.timeScale);
		Assert.All(hud, part => Assert.True(Shown(part)));
		Assert.False(Shown("MissionDialouge"));
		Clear(1);
		Run("click Next", "click LevelTwo");
		// Level 2 places the player at Start2: (20, 0, 10), turned 20 degrees about y.
		Assert.Equal(Obj("Start2").transform.position, Obj("Player").transform.position);
		Assert.Equal(Obj("Start2").transform.rotation, Obj("Player").transform.rotation);
		// Unlocking mission four directly skips clearing fifteen levels.
		PlayerPrefs.SetInt("UnlockedMissions", 4);
		Run("click BacktoMainMenu", "click Play", "click MissionFour", "click LevelOne");
		// Mission four, level one is level (4 - 1) * 5 + 1 = 16.
		Assert.Equal(16, StaticVariables.Levelid);
		Assert.Equal(Obj("Start16").transform.position, Obj("Player").transform.position);
	}

	[Fact]
	public void HudShowsTheCountdownAndTheSavedCoins() {
		PlayLevelOne();
		PlayerPrefs.SetInt("Coins", 120);
		Run("wait 64.5");
		// About 64.5 seconds have passed since Play, which leaves about 85.5 of the 150 seconds;
		// the whole seconds show as 01:25.
		Assert.Equal("01:25", Obj("TimeText").GetComponent<Text>().text);
		Assert.Equal("120$", Obj("TextCoin").GetComponent<Text>().text);
	}

	[Fact]
	public void PauseFreezesTheLevelAndResumeUndoesIt() {
		PlayLevelOne();
		Assert.Contains("[ad] showBanner banner-unit", Run("click Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PauseDialouge"));
		Assert.All(hud, part => Assert.False(Shown(part)));
		Assert.Contains("[ad] hideBanner banner-unit", Run("click Resume"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PauseDialouge"));
		Assert.All(hud, part => Assert.True(Shown(part)));
	}

	[Fact]
	public void PassingACheckpointShowsTheNextOneAndTheArrowPointsAtIt() {
		PlayLevelOne();
		Assert.True(Shown("L1Marker1"));
		// Before any checkpoint, the arrow keeps the identity rotation.
		Assert.Equal("(0.00, 0.00, 0.00, 1.00)", Obj("Arrow").transform.rotation.ToString());
		Assert.Contains("[sound] Checkpoint", Run("touch Player L1Marker1"));
		Assert.False(Shown("L1Marker1"));
		Assert.True(Shown("L1Marker2"));
		// The next marker is at (10, 0, 0), straight along x from the arrow at the origin, which
		// is a 90-degree turn about y: (0, sin 45°, 0, cos 45°) ≈ (0, 0.71, 0, 0.71).
		Assert.Equal("(0.00, 0.71, 0.00, 0.71)", Obj("Arrow").transform.rotation.ToString());
	}

	[Fact]
	public void TouchingACoinHidesItAndCountsIt() {
		PlayLevelOne();
		Run("touch Player Coin1");
		Assert.False(Shown("Coin1"));
		Assert.True(Shown("Coin2"));
		Assert.Equal(1, StaticVariables.CoinCollected);
	}

	[Fact]
	public void FinishCelebratesThenShowsTheSuccessAndRewards() {
		PlayLevelOne();
		BikeCamera bike = Obj("MainCamera").GetComponent<BikeCamera>();
		Vector3 cameraAt = bike.transform.position;
		Run("touch Player Finish1");
		Assert.All(hud, part => Assert.False(Shown(part)));
		Assert.True(Shown("Fireworks1"));
		Assert.True(bike.handBrake);
		Assert.False(Obj("Finish1").GetComponent<BoxCollider>().enabled);
		// One second after the finish, the bike camera is off and has moved.
		Run("wait 1");
		Assert.False(bike.enabled);
		Assert.NotEqual(cameraAt, bike.transform.position);
		Run("wait 3");
		// After 4 seconds in all, the 2-second fireworks have destroyed their object.
		Assert.Null(Obj("Fireworks1"));
		// 7.6 seconds in all after the finish, the same wait that Clear uses, the success dialog,
		// ad and sound follow.
		string done = Run("wait 3.6");
		Assert.True(bike.enabled);
		Assert.True(Shown("SuccessDialouge"));
		Assert.Contains("[ad] showAd gameplay-end-unit\n[sound] Success", done);
		// Clearing level 1 rewards 50 coins and unlocks level 2.
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel1"));
	}

	[Fact]
	public void TouchingTheFloorFailsTheLevelASecondLater() {
		PlayLevelOne();
		// 0.9 seconds after the floor touch, the level has not yet failed; 0.2 seconds more takes
		// it past one second.
		Run("touch Player Floor", "wait 0.9");
		Assert.False(Shown("FailDialouge"));
		string failed = Run("wait 0.2");
		Assert.True(Shown("FailDialouge"));
		Assert.Contains("[sound] Fail\n[ad] showAd gameplay-end-unit", failed);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AfterALevelRestartKeepsTheCoinsNextOpensThePickerAndBackTheMenu() {
		PlayLevelOne();
		Run("touch Player Finish1", "wait 7.6");
		// Restarting reloads the gameplay scene and keeps the 50 coins already earned.
		string restarted = Run("click Restart");
		Assert.Contains("[ad] showAd gameplay-end-unit", restarted);
		Assert.Contains("[scene] Gameplay", restarted);
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		// After a restart, the mission dialog is up again, so Play must be clicked first.
		Run("click Play", "touch Player Finish1", "wait 7.6", "click Next");
		Assert.Equal("LevelSelection1", SceneManager.sceneName);
		Run("click LevelTwo", "click BacktoMainMenu");
		Assert.Equal("MainMenu", SceneManager.sceneName);
	}

	[Fact]
	public void FollowCamerasTakeTheirTargetsPlaceOrLookAway() {
		PlayLevelOne();
		Transform mount = Obj("CameraMount").transform, follow = Obj("FollowCamera").transform;
		// The follow camera takes the mount's world position and rotation exactly.
		Assert.Equal(mount.position, follow.position);
		Assert.Equal(mount.rotation, follow.rotation);
		// (0, 1, 0, 0) is a half turn about y.
		Assert.Equal("(0.00, 1.00, 0.00, 0.00)", Obj("RearCamera").transform.rotation.ToString());
	}

	[Fact]
	public void CollisionScriptHidesItsObjectOnACheckpointOnly() {
		PlayLevelOne();
		// Touching the floor leaves the box shown; only a checkpoint hides it.
		Run("touch CollisionBox Floor");
		Assert.True(Shown("CollisionBox"));
		Run("touch CollisionBox CheckpointBox");
		Assert.False(Shown("CollisionBox"));
	}
}
