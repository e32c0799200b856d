/*
 * Checks the drop-ball minigame through the scripted Play helper. Each test starts its scene and
 * then issues timed waits and clicks. Balls are found by scanning World.Objects for a Ball
 * component.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DropBallTests
{
    /// <summary>
    /// Rebuilds the list on every call, so it reflects balls spawned or destroyed since the last
    /// wait.
    /// </summary>
    static List<Ball> Balls()
    {
        List<Ball> balls = new List<Ball>();
        foreach (GameObject go in World.Objects)
            if (go.GetComponent<Ball>() != null) balls.Add(go.GetComponent<Ball>());
        return balls;
    }

    [Fact]
    public void ABallDropsEverySecondFromOneOfTheFivePointsAndFalls()
    {
        // As after a game that stopped time and went back through the main menu.
        Play.Start("MiniGameMenu", 3);
        Time.timeScale = 0f;
        Play.Do("click MGM DropBall");
        Ball first = Assert.Single(Balls());
        Vector3 start = first.transform.position;
        Assert.Equal(15f, start.y);
        Play.Do("wait 0.5");
        Assert.Equal(start.x, first.transform.position.x);
        Assert.True(first.transform.position.y < 14f);

        HashSet<Ball> seen = new HashSet<Ball> { first };
        HashSet<float> points = new HashSet<float>();
        // 225 waits of 0.02 s add 4.5 s to the earlier 0.5 s, five seconds in all, so at one ball
        // a second the first ball plus five more gives six.
        for (int i = 0; i < 225; i++)
        {
            Play.Do("wait 0.02");
            foreach (Ball b in Balls())
                if (seen.Add(b)) points.Add(b.transform.position.x);
        }
        Assert.Equal(6, seen.Count);
        // Every spawn x must be one of the five drop points, and at least two different points
        // must have been used.
        Assert.Subset(new HashSet<float> { -6f, -3f, 0f, 3f, 6f }, points);
        Assert.True(points.Count > 1);
    }

    [Fact]
    public void ABallThatReachesTheFloorLosesItsHpAndIsGone()
    {
        Play.Start("DropBall");
        Ball ball = Assert.Single(Balls());
        Play.Do("wait 1");
        Assert.Equal(1f, ball.hp);
        Play.Do("wait 0.4");
        Assert.Equal(0f, ball.hp);
        Assert.True(ball == null);
        Assert.InRange(ball.transform.position.y, -1f, 0.5f);
    }

    [Fact]
    public void TheBackButtonReturnsToTheMainMenu()
    {
        Play.Start("DropBall");
        Play.Do("click BackToMainMenu BackToMain");
        Assert.Equal("main", World.SceneName);
    }
}
