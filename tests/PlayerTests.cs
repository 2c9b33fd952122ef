/*
 * Starts level 1 and drives the player with axis commands, checking its position, the playing clip
 * and the clip layers; movement only happens on the editor platform.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The player's movement, with the spawn point at (2, 1, 3).
/// </summary>
public class PlayerTests : GameTest
{
	private static Vector3 Position(string name)
	{
		return Object(name).transform.position;
	}

	private static string Playing()
	{
		return Object("PlayerSolider").animation.playing;
	}

	[Fact]
	public void PlayerStartsAtTheSpawnWithItsAnimationLayers()
	{
		Start("", "--level", "1");
		// Only x and z are compared, since the player starts above the ground and falls.
		Assert.Equal((2f, 3f), (Position("Player").x, Position("Player").z));
		Animation a = Object("PlayerSolider").animation;
		string[] runAndIdle = { "runPlayerForwAnim", "runPlayerBackAnim", "runPlayerAimForwAnim", "runPlayerAimBackAnim", "runPlayerAimRightAnim", "runPlayerAimLeftAnim", "idlePlayerAnim" };
		// The run and idle clips take layers 10 to 16 in list order, and the shooting clip takes
		// 20.
		for (int i = 0; i < runAndIdle.Length; i++)
			Assert.Equal(10 + i, a[runAndIdle[i]].layer);
		Assert.Equal(20, a["shootFrontPlayerAnim"].layer);
	}

	[Fact]
	public void AxesMoveThePlayerWithTheRunClipsInTheEditor()
	{
		Start("", "--level", "1", "--platform", "WindowsEditor");
		Assert.True(Position("Player").y > 0);
		Assert.True(Position("CameraPivot").z < 0);
		Do("frames 10");
		// Ten frames are enough to land at height 0 before the axis checks.
		Assert.Equal(0, Position("Player").y);
		Assert.Equal("idlePlayerAnim", Playing());
		Do("axis Vertical 1", "frames 10");
		// Ten forward frames move z from 3 to 3.8; ten backward frames then only reach 3.6, so
		// backward runs at a quarter of the forward speed.
		Assert.Equal(3 + 10 * 4 * 0.02, Position("Player").z, 3);
		Assert.Equal("runPlayerForwAnim", Playing());
		Do("axis Vertical -1", "frames 10");
		Assert.Equal(3.6, Position("Player").z, 3);
		Assert.Equal("runPlayerBackAnim", Playing());
		Do("axis Vertical 0", "axis Horizontal 1", "frames 10");
		// Sideways covers 0.2 in ten frames, like backward, and plays the forward run clip.
		Assert.Equal(2 + 10 * 0.02, Position("Player").x, 3);
		Assert.Equal("runPlayerForwAnim", Playing());
		// With aim selected, each direction switches to its aim clip within one frame.
		Do("set FireButton.aimSelected true", "axis Horizontal 0", "axis Vertical 1", "frames 1");
		Assert.Equal("runPlayerAimForwAnim", Playing());
		Do("axis Vertical 0", "axis Horizontal 1", "frames 1");
		Assert.Equal("runPlayerAimRightAnim", Playing());
		Do("axis Horizontal -1", "frames 1");
		Assert.Equal("runPlayerAimLeftAnim", Playing());
	}

	[Fact]
	public void NoMoveWhileFiringDeadOrOffTheEditor()
	{
		Start("", "--level", "1", "--platform", "WindowsEditor");
		Do("frames 10", "set FireButton.fireSelected true", "axis Vertical 1", "frames 5");
		Assert.Equal(3, Position("Player").z);
		Do("set FireButton.fireSelected false", "set GameController.playerHealth 0", "frames 5");
		Assert.Equal(3, Position("Player").z);
		// Without the editor platform the axis does nothing, yet the player still falls to 0.
		Start("", "--level", "1");
		Do("axis Vertical 1", "frames 15");
		Assert.Equal(3, Position("Player").z);
		Assert.Equal(0, Position("Player").y);
	}

	[Fact]
	public void OnEndGameStopsTheController()
	{
		Start("", "--level", "1", "--platform", "WindowsEditor");
		Do("frames 10", "send OnEndGame", "axis Vertical 1", "frames 5");
		Assert.Equal(3, Position("Player").z);
	}
}
