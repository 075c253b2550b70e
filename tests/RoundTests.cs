/*
 * Tests a plain round of the NimbleBall scene: obstacle spawning, speed and steering, wrapping and
 * colours, moving obstacles, and how a hit leads to GameOver and the results screen. Each test
 * opens a round through Game.Round, moves objects or sets fields by hand, runs frames, and checks
 * positions, velocities, stored scores and labels.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests
{
    [Fact]
    public void RoundSpawnsEightObstaclesOnTheSquareEachInterval()
    {
        GameObject ball = Game.Round("Normal");
        Main main = ball.GetComponent<Main>();
        Assert.Equal(main.intervalNormal, main.interval);
        GameObject[] ring = Game.Named("Obstacle(Clone)");
        Assert.Equal(8, ring.Length);
        foreach (GameObject obstacle in ring)
        {
            Vector3 d = obstacle.transform.position - new Vector3(0, 1, 0);
            Assert.Same(main.parent.transform, obstacle.transform.parent);
            // The larger of |dx| and |dz| equals main.distance, so the eight obstacles lie on the
            // outline of a square around (0, 1, 0).
            Assert.Equal(main.distance, System.Math.Max(System.Math.Abs(d.x), System.Math.Abs(d.z)), 3);
        }

        foreach (GameObject obstacle in ring) Object.Destroy(obstacle);
        // With the ring destroyed, nothing spawns 0.1 s before the interval, and a new eight
        // appear 0.1 s after it.
        Scenes.Run(main.intervalNormal - 0.1f);
        Assert.Empty(Game.Named("Obstacle(Clone)"));
        Scenes.Run(0.2f);
        Assert.Equal(8, Game.Named("Obstacle(Clone)").Length);
    }

    [Fact]
    public void RoundSpeedsUpAndSteersByKeysAndTouchStrips()
    {
        GameObject ball = Game.Round("Easy");
        Main main = ball.GetComponent<Main>();
        Assert.Equal(3.3f, main.speed, 4);
        Scenes.Run(1);
        // Speed rises 0.3 per second, from 3.3 to 3.6, and the ball moves along −z at that speed.
        Assert.Equal(3.6f, main.speed, 4);
        Assert.Equal(96, main.control, 4);
        Assert.Equal(-3.6f, ball.GetComponent<Rigidbody>().velocity.z, 4);

        (string key, Vector2? strip, float sign)[] inputs =
        {
            ("RightArrow", null, 1), ("LeftArrow", null, -1), (null, new Vector2(Screen.width - 5, 300), 1), (null, new Vector2(5, 300), -1)
        };
        foreach ((string key, Vector2? strip, float sign) in inputs)
        {
            if (key != null) Input.keys.Add(System.Enum.Parse<KeyCode>(key));
            Input.pointer = strip;
            double before = Game.Yaw(ball.transform);
            Scenes.Run(0.02f);
            // Each frame turns the heading by control × 0.02 degrees (96 × 0.02 = 1.92): right for
            // RightArrow or the right strip, left for the others.
            Assert.Equal(sign * main.control * 0.02, Game.Yaw(ball.transform) - before, 3);
            Input.keys.Clear();
            Input.pointer = null;
        }

        Input.keys.Add(KeyCode.RightArrow);
        Scenes.Run(0.2f);
        Input.keys.Clear();
        // After turning, the velocity points opposite the ball's new forward at full speed.
        Assert.Equal(ball.transform.forward.x * -main.speed, ball.GetComponent<Rigidbody>().velocity.x, 4);
    }

    [Fact]
    public void RoundWrapsBallAndObstaclesColoursThemAndTheCameraFollows()
    {
        GameObject ball = Game.Round("Easy", ("Player", 4), ("Obstacle", 4));
        Assert.Equal(Color.red, Scenes.player.color);
        Assert.Equal(Color.black, Scenes.obstacle.color);

        Transform parent = GameObject.Find("Obstacles").transform;
        Transform camera = GameObject.Find("Main Camera").transform;
        ball.transform.position = new Vector3(25.5f, 1, -25.5f);
        Scenes.Run(0.02f);
        // From (25.5, −25.5) one frame wraps the ball to about (0.5, −0.5), a shift of −25 in x
        // and +25 in z, and the Obstacles parent ends at (−25, 25).
        Assert.Equal(0.5, ball.transform.position.x, 0.1);
        Assert.Equal(-0.5, ball.transform.position.z, 0.1);
        Assert.Equal(-25, parent.position.x, 4);
        Assert.Equal(25, parent.position.z, 4);
        Assert.Equal(ball.transform.position.x, camera.position.x, 4);
        Assert.Equal(ball.transform.position.z, camera.position.z, 4);
        Assert.Equal(5, camera.position.y);
    }

    [Fact]
    public void ObstaclesSpeedUpAlongTheirRightRecoveryClearsAndAvoidBugWraps()
    {
        Game.Round("Easy");
        GameObject[] ring = Game.Named("Obstacle(Clone)");
        ObstacleSpeed1 move = ring[0].GetComponent<ObstacleSpeed1>();
        Assert.Equal(1.2f, move.speed, 4);
        Scenes.Run(1);
        // Obstacle speed rises 0.2 per second, from 1.2 to 1.4, along each obstacle's own right
        // axis.
        Assert.Equal(1.4f, move.speed, 4);
        Assert.Equal(ring[0].transform.right.z * 1.4f, ring[0].GetComponent<Rigidbody>().velocity.z, 4);

        ring[1].transform.position = GameObject.Find("Recovery").transform.position;
        ring[2].transform.position = new Vector3(100.5f, 1, 300);
        ring[3].transform.position = new Vector3(99, 1, 300);
        Scenes.Run(0.02f);
        Assert.False(ring[1]);
        Assert.True(ring[0]);
        // An obstacle at x 100.5 wraps by −200 to about −99.5, while one at x 99 stays put.
        Assert.InRange(ring[2].transform.position.x, -99.6f, -99.4f);
        Assert.InRange(ring[3].transform.position.x, 98.9f, 99.1f);
    }

    [Fact]
    public void HitEndsTheRoundAndGameOverLoadsTwoSecondsLater()
    {
        GameObject ball = Game.Round("Hard");
        Scenes.Run(0.5f);
        Transform camera = GameObject.Find("Main Camera").transform;
        Score score = Game.Get<Score>("Score");
        Game.Named("Obstacle(Clone)")[0].transform.position = ball.transform.position;
        Scenes.Run(0.02f);
        // The hit frame removes BGM, spawns one explosion, and strips the ball's renderer and
        // collider.
        Assert.Null(GameObject.Find("BGM"));
        Assert.Single(Game.Named("Explosion(Clone)"));
        Assert.Null(ball.GetComponent<Renderer>());
        Assert.Null(ball.GetComponent<Collider>());

        float final = score.score;
        Vector3 seen = camera.position;
        Scenes.Run(1.8f);
        Assert.Equal(final, score.score);
        Assert.Equal(seen, camera.position);
        // The score and camera freeze; DifficultyData holds the final score in x and the level, 3
        // for Hard, in y.
        Assert.Equal(new Vector3(final, 3, 0), GameObject.Find("DifficultyData").transform.position);
        Assert.Equal("NimbleBall", Game.Scene);
        Scenes.Run(0.2f);
        // The scene is still NimbleBall at 1.82 s and is GameOver by 2.02 s.
        Assert.Equal("GameOver", Game.Scene);
    }

    [Fact]
    public void ResultsShowAndStoreARecordAndLabelTheOptions()
    {
        Game.Round("Normal", ("Option7", 3), ("Option6", 1));
        // Results read the score from DifficultyData's x and the level from its y; setting
        // Gameover's i to 2 makes the next frame load GameOver.
        GameObject.Find("DifficultyData").transform.position = new Vector3(7.5f, 2, 0);
        Game.Named("Ball")[0].GetComponent<Gameover>().i = 2;
        Scenes.Run(0.02f);
        Assert.Equal("GameOver", Game.Scene);
        Assert.Equal("New Highest Score!!!  Normal  7.5", Game.Get<Text>("Result").text);
        Assert.Equal(7.5f, PlayerPrefs.GetFloat("Normal"));
        Assert.Equal("Mines : LV3", Game.Get<Text>("Option7").text);
        Assert.Equal("Pursuers : Obtuse LV1", Game.Get<Text>("Option6").text);
        // Only options that were set get a label, Option6 before Option7.
        Assert.Equal(new[] { "Option6", "Option7" }, Engine.Objects().Where(g => g.name.StartsWith("Option")).Select(g => g.name));

        Scenes.Press("Play Again");
        Assert.Equal("NimbleBall", Game.Scene);
        Assert.Equal(2, Game.Get<Main>("Ball").difficulty);
        GameObject.Find("DifficultyData").transform.position = new Vector3(7.5f, 2, 0);
        Game.Get<Gameover>("Ball").i = 2;
        Scenes.Run(0.02f);
        // Matching the stored 7.5 is not a new record, so the banner is left off.
        Assert.Equal("Normal  7.5", Game.Get<Text>("Result").text);

        Scenes.Press("Main Menu");
        Assert.Equal("Menu", Game.Scene);
        Scenes.Set("Language", "1");
        PlayerPrefs.SetInt("Option6", 5);
        Scenes.Press("开始");
        Scenes.Press("困难");
        GameObject.Find("DifficultyData").transform.position = new Vector3(9, 3, 0);
        Game.Get<Gameover>("Ball").i = 2;
        Scenes.Run(0.02f);
        Assert.Equal("纪录刷新！！！  困难  9", Game.Get<Text>("Result").text);
        Assert.Equal(9, PlayerPrefs.GetFloat("Hard"));
        Assert.Equal("追兵在后 ： 敏捷的 2级", Game.Get<Text>("Option6").text);
    }
}
