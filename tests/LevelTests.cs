/*
 * Runs levels under the default HUD and checks GameController's rules: reset on reload, HUD
 * drawing, help overlay, pause, death timing and best score, ad-flag writes per platform, mission
 * and level-clear goals, bombs and clearing blood. State is forced with set commands and read back
 * through settings, time scale, object states, GUI lines and printed sounds.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// GameController's jobs in a level, and the rules they rest on.
/// </summary>
public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartsRunningWithFullHealthAndThePlayerOn()
	{
		Start("", "--level", "2");
		// After a death and 30 frames, Retry must put the time scale, score, health and player
		// objects back to their level-start values.
		Do("set GameController.score 5", "set GameController.playerHealth 0", "frames 30");
		Click("Retry");
		Do("frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GameController.score);
		Assert.Equal(1000, GameController.playerHealth);
		Assert.True(On("fireButton"));
		Assert.True(On("Player"));
		Assert.False(On("Death_cam"));
		Assert.False(On("RAGDOLL"));
	}

	[Fact]
	public void HudShowsScoresAndAHealthBarWhileRunning()
	{
		Start("bestScore=40", "--level", "1");
		Do("set GameController.score 12", "set GameController.playerHealth 500", "frames 1");
		Assert.Equal("12", Host.Gui.Find(g => g.Style == "Score").Content);
		Assert.Equal("40", Host.Gui.Find(g => g.Style == "BestScore").Content);
		// The bar scales with health: 500 of 1000 is half, so 0.5 * (int)(720 * 0.332) = 0.5 * 239
		// = 119.5, then / 1.23 * 1.4 gives about 136.016.
		Assert.Equal(500f / 1000 * (int)(720 * 0.332f) / 1.23f * 1.4f, Host.Gui.Find(g => g.Content == "clockFG").Rect.width, 3);
		// Pausing with Escape hides both the score and the health bar.
		Do("key Escape", "frames 1");
		Assert.False(Shown("Score"));
		Assert.False(Shown("clockFG"));
	}

	[Fact]
	public void HelpOverlayStaysUntilTheFirstClick()
	{
		Start("", "--level", "1");
		Do("frames 3");
		Assert.True(Shown("Helpscreen"));
		// A single click removes the overlay by the next frame.
		Do("click 640 700", "frames 1");
		Assert.False(Shown("Helpscreen"));
	}

	[Fact]
	public void PauseStopsTimeWithResumeRestartAndMainMenu()
	{
		Start("Sound Status=True", "--level", "1");
		Click("Pause");
		Do("frames 1");
		Assert.Equal(0, Time.timeScale);
		Assert.False(On("fireButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("gamepause_ads"));
		Assert.Equal(1, Count("sound: btn_click"));
		Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(On("fireButton"));
		Do("key Escape");
		Assert.Equal(0, ReloadThenLeave("Restart", "key Escape"));
	}

	[Fact]
	public void DeathSavesTheBestScoreShowsTheRagdollAndFreezesTimeLater()
	{
		Start("Sound Status=True\nbestScore=10", "--level", "1");
		Do("set GameController.score 25", "set GameController.playerHealth 0", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("gameover_ads"));
		Assert.Contains("bestScore=25", File.ReadAllText("PlayerPrefs.txt"));
		Assert.False(On("Player"));
		Assert.False(On("fireButton"));
		Assert.True(On("Death_cam"));
		Assert.True(On("RAGDOLL"));
		Assert.False(Shown("Score"));
		// Time keeps running for the first 21 frames after death and is frozen by frame 31; the
		// die sound plays once over that span.
		Do("frames 20");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Count("sound: Player_DieSound"));
		Do("frames 10");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, ReloadThenLeave("Retry", "set GameController.playerHealth 0"));
	}

	[Fact]
	public void BestScoreIsKeptWhenNotBeaten()
	{
		Start("bestScore=90", "--level", "1");
		Do("set GameController.score 30", "set GameController.playerHealth 0", "frames 1");
		Assert.Equal(90, PlayerPrefs.GetInt("bestScore"));
	}

	/// <summary>
	/// Both keys are zeroed by hand after being written: on Android they stay 0, while in the
	/// editor the next frame writes 1 again.
	/// </summary>
	[Theory]
	[InlineData("Android", 0)]
	[InlineData("WindowsEditor", 1)]
	public void AdKeysAreWrittenOnceOnADeviceAndEveryFrameInTheEditor(string platform, int writtenAgain)
	{
		Start("", "--level", "1", "--platform", platform);
		Do("key Escape", "frames 1");
		PlayerPrefs.SetInt("gamepause_ads", 0);
		Do("frames 1");
		Assert.Equal(writtenAgain, PlayerPrefs.GetInt("gamepause_ads"));
		Do("set GameController.playerHealth 0", "frames 1");
		PlayerPrefs.SetInt("gameover_ads", 0);
		Do("frames 1");
		Assert.Equal(writtenAgain, PlayerPrefs.GetInt("gameover_ads"));
	}

	[Fact]
	public void MissionCompletesAtEighteenEnemies()
	{
		Start("", "--level", "2");
		// Seventeen enemies do not complete the mission; eighteen do.
		Do("set GameController.Enemy_count 17", "frames 1");
		Assert.False(Shown("missioncomplete"));
		Do("set GameController.Enemy_count 18", "frames 1");
		Assert.True(Shown("missioncomplete"));
		// From level 2's mission panel, the Menu button loads scene 1 rather than 0.
		Assert.Equal(1, ReloadThenLeave("Retry", "set GameController.Enemy_count 18"));
	}

	[Fact]
	public void BombButtonSetsOffBothBombs()
	{
		Start("Sound Status=True", "--level", "1");
		Do("set PlayerPickUp.Bomb1_bool true", "frames 1");
		Assert.True(On("Bomb1"));
		Assert.False(On("Bomb2"));
		Assert.False(Shown("Bomb"));
		Do("set PlayerPickUp.Bomb2_bool true", "frames 1");
		Assert.True(On("Bomb2"));
		Click("Bomb");
		// The two explosions appear at x 5 and -5, in that order, with one explosion sound for
		// both.
		Assert.Equal(new[] { 5f, -5f }, Host.Objects.FindAll(o => o.name == "Explosion(Clone)").ConvertAll(o => o.transform.position.x));
		Assert.False(On("Bomb1"));
		Assert.False(On("Bomb2"));
		Assert.Equal(1, Count("sound: Bomb_Explosion"));
		Do("frames 1");
		Assert.False(On("Bomb1") || On("Bomb2") || Shown("Bomb"));
		// Explosions last between 90 and 100 frames: one frame plus 89 still shows them, ten more
		// removes them.
		Do("frames 89");
		Assert.NotNull(Object("Explosion(Clone)"));
		Do("frames 10");
		Assert.Null(Object("Explosion(Clone)"));
	}

	/// <summary>
	/// Each cleared level's Next button loads the scene two numbers up, for example level 1 to
	/// scene 3.
	/// </summary>
	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 4)]
	[InlineData(3, 5)]
	public void LevelClearScreenHasNextRestartAndMenu(int cleared, int next)
	{
		string flag = "set PlayerPickUp.Level" + cleared + "_bool true";
		Start("", "--level", "" + cleared);
		Do(flag, "frames 1");
		Assert.True(Shown("LevelClearPanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_ads1"));
		Click("Next");
		Do("frames 1");
		Assert.Equal(next, Application.loadedLevel);
		Assert.False(Shown("LevelClearPanel"));
		// Setting the same flag in the next scene brings its clear panel back, so Restart reloads
		// that scene.
		Do(flag, "frames 1");
		Assert.Equal(0, ReloadThenLeave("Restart", flag));
	}

	[Fact]
	public void DrawBloodClearsTheBloodOfEveryEnemyType()
	{
		Start("", "--level", "1");
		// One DrawBlood send clears the blood flags of all four enemy classes.
		StaticEnemyAI.isDrawBloodTexture = StaticEnemyAI_Ins.isDrawBloodTexture = SniperEnemyAI.isDrawBloodTexture = sentryGun.isDrawBloodTexture = true;
		Do("send DrawBlood");
		Assert.False(StaticEnemyAI.isDrawBloodTexture || StaticEnemyAI_Ins.isDrawBloodTexture || SniperEnemyAI.isDrawBloodTexture || sentryGun.isDrawBloodTexture);
	}
}
