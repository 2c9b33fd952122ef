/*
 * Runs level 1 under each of the two other HUDs, chosen with --hud, and checks their pause, death,
 * bomb and win screens through settings keys, time scale, object states and printed sounds. Most
 * tests end with ReloadThenLeave, and each of those expects the leaving button to load scene 0.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The other two HUDs of a level: GameManager1 and GamePlayControl.
/// </summary>
public class HudTests : GameTest
{
	[Fact]
	public void GameManager1PausesWithResumeRestartAndMainMenu()
	{
		Start("Sound Status=True\nPause=1\nGameOver=1\nLevelClear=1", "--hud", "GameManager1", "--level", "1");
		// The settings file starts with all three screen flags at 1, so a zero sum shows that
		// starting this HUD cleared them.
		Assert.Equal(0, PlayerPrefs.GetInt("Pause") + PlayerPrefs.GetInt("GameOver") + PlayerPrefs.GetInt("LevelClear"));
		Assert.False(On("Bomb1") || On("Bomb2"));
		Do("set GameManager1.score 7", "frames 1");
		Assert.Equal("7", Host.Gui.Find(g => g.Style == "Score").Content);
		// Pause writes the Pause flag, freezes time and hides the fire button; Resume undoes the
		// last two.
		Click("Pause");
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(On("fireButton"));
		Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(On("fireButton"));
		Do("key Escape");
		// Escape brings the pause screen back here, and in the reloaded level it is again the
		// command that shows it for Menu to be clicked.
		Assert.Equal(0, ReloadThenLeave("Restart", "key Escape"));
		Assert.Equal(6, Count("sound: btn_click"));
	}

	[Fact]
	public void GameManager1DeathScreenSavesTheBestScoreOnce()
	{
		Start("Sound Status=True", "--hud", "GameManager1", "--level", "1");
		Do("set GameManager1.score 30", "set GameManager1.playerHealth 0", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.Contains("bestScore=30", File.ReadAllText("PlayerPrefs.txt"));
		Assert.False(On("Player") || On("fireButton"));
		Assert.True(On("Death_cam") && On("RAGDOLL"));
		// Clearing the flag and running five more frames checks that GameOver is written on the
		// death frame only, not every frame.
		PlayerPrefs.SetInt("GameOver", 0);
		Do("frames 5");
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		Assert.Equal(1, Count("sound: Player_DieSound"));
		Assert.Equal(0, ReloadThenLeave("Retry", "set GameManager1.playerHealth 0"));
	}

	[Fact]
	public void GameManager1BombsAndDrawBlood()
	{
		Start("", "--hud", "GameManager1", "--level", "1");
		Do("set PlayerPickUp.Bomb1_bool true", "set PlayerPickUp.Bomb2_bool true", "frames 1");
		Assert.True(On("Bomb1") && On("Bomb2"));
		Click("Bomb");
		// One Bomb click spawns two explosions and hides both bomb icons at once; the button is
		// gone a frame later.
		Assert.Equal(2, Host.Objects.FindAll(o => o.name == "Explosion(Clone)").Count);
		Assert.False(On("Bomb1") || On("Bomb2"));
		Do("frames 1");
		Assert.False(On("Bomb1") || On("Bomb2") || Shown("Bomb"));
		sentryGun.isDrawBloodTexture = SniperEnemyAI.isDrawBloodTexture = true;
		Do("send DrawBlood");
		Assert.False(sentryGun.isDrawBloodTexture || SniperEnemyAI.isDrawBloodTexture);
	}

	[Fact]
	public void GamePlayControlPausesOnceARunWithItsControlsAndSoundOff()
	{
		Start("", "--hud", "GamePlayControl", "--level", "1");
		Assert.True(On("Disable_Control") && On("Touch_Control"));
		Assert.True(Shown("Score"));
		Click("Pause");
		Assert.Equal(0, Time.timeScale);
		// Pausing also turns off the audio component on GamePlayControl's transform and hides both
		// control objects.
		Assert.False(Object("GamePlayControl").transform.audio.enabled);
		Assert.False(On("Disable_Control") || On("Touch_Control"));
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Do("click 1043.2 500");
		// A click at that point moves the slider from 2.5, the launch value that Start restores,
		// to 7.5.
		Assert.Equal(7.5, GamePlayControl.Sliderval, 3);
		Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Object("GamePlayControl").transform.audio.enabled);
		Assert.True(On("Disable_Control") && On("Touch_Control"));
		// With the flag cleared by hand, a second pause in the same run leaves it at 0, so only
		// the first pause of a run writes it.
		PlayerPrefs.SetInt("Pause", 0);
		Do("frames 1");
		Click("Pause");
		Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
		Assert.Equal(0, ReloadThenLeave("Retry", "click 1189 21"));
	}

	[Fact]
	public void GamePlayControlDeathFreezesTimeAndKeepsTheBestScore()
	{
		Start("Sound Status=True\nbestScore=10", "--hud", "GamePlayControl", "--level", "1");
		Do("set GamePlayControl.score 40", "set GamePlayControl.playerHealth 0", "frames 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(40, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.False(On("Disable_Control") || On("Touch_Control"));
		Assert.Equal(0, ReloadThenLeave("Retry", "set GamePlayControl.playerHealth 0"));
		// Two click sounds, one for Retry and one for Menu; the death adds no buttonClick.
		Assert.Equal(2, Count("sound: buttonClick"));
	}

	[Fact]
	public void GamePlayControlWinPanelRetriesOrGoesToTheMenu()
	{
		Start("Sound Status=True", "--hud", "GamePlayControl", "--level", "1");
		// Under this HUD the win panel shows from the start of the level, with no command needed.
		Assert.True(Shown("Youwin"));
		Assert.Equal(0, ReloadThenLeave("Retry", "frames 1"));
		Assert.Equal(2, Count("sound: buttonClick"));
	}
}
