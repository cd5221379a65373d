using System;
using UnityEngine;
using Xunit;

// the stand-in's scene is one static state, as Unity's is
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // the last line that the example prints
    static string Run(params string[] lines)
    {
        Game.Load();
        return Array.ConvertAll(lines, Game.Step)[^1];
    }

    [Fact]
    public void PlayLoadsTheFirstLevel() => Assert.StartsWith("scene 1: player 0,0", Run("play"));

    [Fact]
    public void QuitQuitsTheGame()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Run("quit");
        Assert.True(quit);
    }

    [Fact]
    public void RestartResetsTheLevel() => Assert.Contains("grave1 2,0", Run("play", "player 1.3 0", "restart"));

    // each way; a wall within 2 units stops it; nothing in reach, nothing moves; one grave alone won't win
    [Theory]
    [InlineData("grave1 3,0", "player 1.3 0")]
    [InlineData("grave1 1,0", "player 2.7 0")]
    [InlineData("grave2 0,3", "player 0 1.3")]
    [InlineData("grave2 0,1", "player 0 2.7")]
    [InlineData("grave1 3,0", "player 1.3 0", "player 2.3 0")]
    [InlineData("grave1 2,0 grave2 0,2", "player 1 1")]
    public void PlayerPushesAGrave(string expected, params string[] lines) => Assert.Contains(expected, Run(["play", .. lines]));

    // in either pairing, the level is loaded again
    [Theory]
    [InlineData(3, 0, 0, 3)]
    [InlineData(0, 3, 3, 0)]
    public void BothGravesOnThePlatesWin(float x1, float y1, float x2, float y2)
    {
        Run("play");
        Game.Find("grave1").transform.position = new Vector3(x1, y1, 0);
        Game.Find("grave2").transform.position = new Vector3(x2, y2, 0);
        Assert.Contains("grave1 2,0 grave2 0,2", Game.Step(""));
    }
}
