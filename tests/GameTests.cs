/*
 * xUnit tests that load a scene, drive it through Game.Step with held keys and check the ball, the
 * camera multiplier, the score text and the spawned clones. xUnit builds a new GameTests for each
 * test, so the constructor reloads the scene every time, but static fields such as
 * CameraMover.multiplier are shared.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Game.Load();
    }

    static string Run(string keys, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Game.Step(keys);
        }
        return Game.Find<Score>().txt.text;
    }

    [Fact]
    public void KeysPushTheBall()
    {
        foreach (var (key, sign) in new[] { ("W", (0, 0, 1)), ("S", (0, 0, -1)), ("D", (1, 0, 0)), ("A", (-1, 0, 0)), ("Space", (0, 1, 0)) })
        {
            // Reloads for each key so every push starts from the same place; only the signs of the
            // position are compared.
            Game.Load();
            Run(key, 10);
            Vector3 ball = Game.Find<PlayerController>().transform.position;
            Assert.Equal(sign, (Math.Sign(ball.x), Math.Sign(ball.y), Math.Sign(ball.z)));
        }
    }

    [Fact]
    public void CameraSpeedsUpAndPassesAStillBall()
    {
        Assert.Equal("Score:0", Run("", 200));
        Assert.True(CameraMover.multiplier > 1f);
        Assert.Equal(" Game Over\n   Score: 0", Run("", 100));
    }

    [Fact]
    public void ScoreGrowsWithDistance()
    {
        string text = Run("W", 50);
        // Derives the expected score from ball z times the multiplier, truncated toward zero by
        // the int cast.
        int score = (int)(Game.Find<PlayerController>().transform.position.z * CameraMover.multiplier);
        Assert.True(score > 0);
        Assert.Equal("Score:" + score, text);
    }

    [Fact]
    public void RoadsAndWallsAreLaidAhead()
    {
        Run("", 50);
        GameObject[] clones = GameObject.scene.Where(g => g.name.EndsWith("(Clone)")).ToArray();
        var walls = clones.Where(g => g.name == "wall(Clone)").Select(g => (g.transform.position.x, g.transform.position.z));
        // Expects 20 walls in pairs at x = ±4.18, one pair every 6 units of z; i = 3 gives (4.18,
        // 6).
        Assert.Equal(Enumerable.Range(0, 20).Select(i => (i % 2 == 0 ? -4.18f : 4.18f, i / 2 * 6f)), walls);
        Assert.Equal(("road", 0f), (clones[0].name[..4], clones[0].transform.position.z));
        // Beyond the 20 walls, 1 to 10 road clones are allowed.
        Assert.InRange(clones.Length - 20, 1, 10);
    }

    [Fact]
    public void ButtonsRestartAndQuit()
    {
        Run("W", 20);
        Game.Step("restart");
        Assert.DoesNotContain(GameObject.scene, g => g.name.EndsWith("(Clone)"));
        Assert.Equal("Score:0", Run("", 1));
        Assert.True(CameraMover.multiplier < 1.001f);
        Assert.False(Game.Step("quit"));
    }
}
