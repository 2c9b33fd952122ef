/*
 * Launches the game at the main menu, scene 0, and checks each menu button and toggle through the
 * settings file, GUI lines, object states and printed lines such as sounds, URLs and quit.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu's jobs, in scene 0.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void SoundSettingIsSavedAsTrueUnlessItWasFalse()
	{
		// An empty settings file gets Sound Status=True written, while a saved False is kept.
		Start("");
		Assert.Contains("Sound Status=True", File.ReadAllText("PlayerPrefs.txt"));
		Start("Sound Status=False");
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void MissionStartsTheIndicatorAndLoadsLevelOne()
	{
		Start("Sound Status=True");
		Click("Mission");
		Assert.Equal(1, Count("activity indicator started"));
		Assert.Equal(1, Count("sound: buttonClick"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(On("Player"));
	}

	[Fact]
	public void MoreAppsAndShareOpenTheirLinksOnADeviceOnly()
	{
		Start("");
		Click("MoreApps");
		Click("Share");
		// On the default platform the two buttons each open one URL, the second a share link; in
		// the editor neither opens any.
		Assert.Equal(2, Output.ToString().Split("open URL http").Length - 1);
		Assert.Contains("sharer.php?u=https://", Output.ToString());
		Start("", "--platform", "WindowsEditor");
		Click("MoreApps");
		Click("Share");
		Assert.DoesNotContain("open URL", Output.ToString());
	}

	[Fact]
	public void HelpScreenClosesOnAKeyAndTheMenuComesBackLater()
	{
		Start("");
		Click("Help");
		Do("frames 1");
		Assert.True(Shown("hlp"));
		Assert.False(Shown("Mission"));
		// After the key the help closes, but the menu stays hidden for 19 more frames and returns
		// on the 20th.
		Do("key Space", "frames 19");
		Assert.False(Shown("hlp"));
		Assert.False(Shown("Mission"));
		Do("frames 1");
		Assert.True(Shown("Mission"));
	}

	[Fact]
	public void MusicToggleFlipsTheSettingAndBackgroundMusicOnly()
	{
		Start("Sound Status=True");
		Assert.True(Shown("MusicOn"));
		Click("MusicOn");
		Assert.Contains("Music On=False", File.ReadAllText("PlayerPrefs.txt"));
		Assert.False(On("BackGround_Music"));
		// Only the Help click makes a sound, so the music toggle plays none.
		Click("Help");
		Assert.Equal(1, Count("sound: buttonClick"));
		Start("Music On=False");
		Assert.False(On("BackGround_Music"));
		Click("MusicOff");
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(On("BackGround_Music"));
	}

	[Fact]
	public void SoundToggleClicksOnlyWhenTurningSoundOn()
	{
		Start("Sound Status=True");
		// Turning sound off plays no click; turning it back on plays one.
		Click("SoundOn");
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal(0, Count("sound: buttonClick"));
		Do("frames 1");
		Click("SoundOff");
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.Equal(1, Count("sound: buttonClick"));
	}

	[Fact]
	public void EscapeShowsTheQuitPanelWithResumeAndQuit()
	{
		Start("");
		Do("key Escape");
		Assert.True(Shown("QuitPanel"));
		Assert.False(Shown("Mission"));
		Click("Resume");
		Do("frames 1");
		Assert.True(Shown("Mission"));
		// A second Escape closes the quit panel again, so two presses leave the menu showing.
		Do("key Escape", "key Escape");
		Assert.True(Shown("Mission"));
		Do("key Escape");
		// Quit stops the host and prints quit exactly once.
		Click("Quit");
		Assert.True(Host.HasQuit);
		Assert.Equal(1, Count("quit"));
	}
}
