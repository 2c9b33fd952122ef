using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does and drives it with the example's commands, keeping what
/// it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	protected readonly StringWriter Output = new StringWriter();

	/// <summary>
	/// A new run of the program: the settings file holds these "key=value" lines, and the statics
	/// that nothing resets are as at launch.
	/// </summary>
	protected void Start(string prefs, params string[] args)
	{
		File.WriteAllText("PlayerPrefs.txt", prefs);
		Menugame2.isQuit = false;
		FireButton.fireSelected = FireButton.aimSelected = FireButton.dontPlayIdleAnimation = false;
		GamePlayControl.Pause_Ad = GamePlayControl.Deatth_Ad = true;
		GamePlayControl.Sliderval = 2.5f;
		Output.GetStringBuilder().Clear();
		Console.SetOut(Output);
		Program.Start(args);
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Program.Do(line);
	}

	/// <summary>
	/// Clicks the middle of the last frame's first GUI line with that style or text.
	/// </summary>
	protected static void Click(string name)
	{
		Rect r = Host.Gui.Find(g => g.Style == name || g.Content == name).Rect;
		Do(FormattableString.Invariant($"click {r.x + r.width / 2} {r.y + r.height / 2}"));
	}

	/// <summary>
	/// Clicks the button that loads this level again, brings the screen back with a command in the
	/// new level, and clicks the button that leaves; returns the level that it loads.
	/// </summary>
	protected int ReloadThenLeave(string reload, string again, string leave = "Menu")
	{
		int level = Application.loadedLevel;
		Click(reload);
		Assert.Equal(2, Count("loaded level " + level));
		Do("frames 1", again, "frames 1");
		Click(leave);
		return Application.loadedLevel;
	}

	protected static bool Shown(string name)
	{
		return Host.Gui.Exists(g => g.Style == name || g.Content == name);
	}

	protected static GameObject Object(string name)
	{
		return Host.Objects.Find(o => o.name == name);
	}

	protected static bool On(string name)
	{
		return Object(name).activeSelf;
	}

	protected int Count(string line)
	{
		return Output.ToString().Split('\n').Count(l => l.TrimEnd() == line);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
