/*
 * Checks the crazy options that stored PlayerPrefs codes switch on in a round. Each test stores an
 * OptionN code through Game.Round, advances time with Scenes.Run, and then reads the camera, ball,
 * obstacles or spawned objects. Long tests first pass the ball to Game.Immune so that no hit ends
 * the round. Spin and Turn convert a change in the camera's right axis or the ball's heading into
 * signed degrees.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests
{
    // The signed angle, in degrees, that the camera's right has turned about its forward.
    private static double Spin(Vector3 before, Transform camera)
    {
        Vector3 after = camera.right;
        Vector3 f = camera.forward;
        // The triple product (before × after) · forward is the sine part and the dot product is
        // the cosine part, so Atan2 gives an angle in (−180, 180] that is positive when before ×
        // after points along forward.
        double cross = (before.y * after.z - before.z * after.y) * f.x + (before.z * after.x - before.x * after.z) * f.y + (before.x * after.y - before.y * after.x) * f.z;
        double dot = before.x * after.x + before.y * after.y + before.z * after.z;
        return Math.Atan2(cross, dot) * 180 / Math.PI;
    }

    [Fact]
    public void DizzySpinsTheCameraAboutItsForwardBothWays()
    {
        // After 0.5 s the test expects half of each figure: 40° for code 2 and −100° for code 6,
        // both inside Spin's range.
        foreach ((int code, double degrees) in new[] { (2, 80.0), (6, -200.0) })
        {
            Game.Immune(Game.Round("Easy", ("Option1", code)));
            Transform camera = GameObject.Find("Main Camera").transform;
            Vector3 right = camera.right;
            Scenes.Run(0.5f);
            Assert.Equal(degrees / 2, Spin(right, camera), 1);
            Assert.Equal(-1, camera.forward.y, 4);
        }
    }

    [Fact]
    public void FatterScalesTheBallAndGiantsTheObstaclesSpawnedAfter()
    {
        // Option2 code 3 scales the ball to (16/3, 1.2, 16/3), and Option3 code 2 gives spawned
        // obstacles a z scale of 3 instead of 1.
        GameObject ball = Game.Round("Easy", ("Option2", 3), ("Option3", 2));
        Assert.Equal(new Vector3(16 / 3.0f, 1.2f, 16 / 3.0f), ball.transform.localScale);
        Assert.All(Game.Named("Obstacle(Clone)"), o => Assert.Equal(new Vector3(16 / 3.0f, 1, 3), o.transform.localScale));

        // The second round stores no codes and expects default scales, so the test relies on the
        // earlier codes not carrying over.
        ball = Game.Round("Easy");
        Assert.Equal(new Vector3(1, 1, 1), ball.transform.localScale);
        Assert.All(Game.Named("Obstacle(Clone)"), o => Assert.Equal(new Vector3(16 / 3.0f, 1, 1), o.transform.localScale));
    }

    // How far the ball turns in one frame with RightArrow held, or the right strip pressed.
    private static double Turn(GameObject ball, bool strip)
    {
        // Keys and pointer are cleared before and after the frame, so each call measures one 0.02
        // s frame of its own input and leaves nothing for later runs.
        Input.keys.Clear();
        if (!strip) Input.keys.Add(KeyCode.RightArrow);
        Input.pointer = strip ? new Vector2(Screen.width - 5, 300) : null;
        double before = Game.Yaw(ball.transform);
        Scenes.Run(0.02f);
        Input.pointer = null;
        Input.keys.Clear();
        return Game.Yaw(ball.transform) - before;
    }

    [Fact]
    public void ReverseSwapsKeysAndStripsForGoodOrOnATimer()
    {
        GameObject ball = Game.Round("Easy", ("Option4", 1));
        Assert.True(Turn(ball, false) < 0);
        Assert.True(Turn(ball, true) < 0);

        // Code 3 reverses on a timer: normal at first, reversed after 3 s, and normal again after
        // 3 more.
        ball = Game.Round("Easy", ("Option4", 3));
        Game.Immune(ball);
        Assert.True(Turn(ball, false) > 0);
        Scenes.Run(3);
        Assert.True(Turn(ball, false) < 0);
        Assert.True(Turn(ball, true) < 0);
        Scenes.Run(3);
        Assert.True(Turn(ball, false) > 0);
    }

    [Fact]
    public void RandomReverseFlipsWithEvenChanceEachSecond()
    {
        GameObject ball = Game.Round("Easy", ("Option4", 5));
        Game.Immune(ball);
        int flips = 0;
        bool right = Turn(ball, false) > 0;
        // Each pass runs 0.98 s plus Turn's 0.02 s frame, so the 60 samples fall one second apart.
        // An even chance per second predicts about 30 flips, and 15 to 45 allows for chance.
        for (int second = 0; second < 60; second++)
        {
            Scenes.Run(0.98f);
            bool now = Turn(ball, false) > 0;
            if (now != right) flips++;
            right = now;
        }
        Assert.InRange(flips, 15, 45);
    }

    [Fact]
    public void TransientTurnsTheCameraStraightDownOnItsPeriod()
    {
        Game.Immune(Game.Round("Easy", ("Option5", 2)));
        Transform camera = GameObject.Find("Main Camera").transform;
        Quaternion start = camera.rotation;
        Scenes.Run(2.9f);
        Assert.Equal(start, camera.rotation);
        int turned = 0;
        for (int period = 0; period < 3; period++)
        {
            Quaternion before = camera.rotation;
            Scenes.Run(3);
            Assert.Equal(-1, camera.forward.y, 4);
            // Two of the three periods must change the rotation, so the downward turn repeats
            // rather than happening only once.
            if (!before.Equals(camera.rotation)) turned++;
        }
        Assert.True(turned >= 2);
    }

    [Fact]
    public void PursuersLaunchAtTheBallFasterEachTimeAndUnusedOnesGo()
    {
        GameObject ball = Game.Round("Easy", ("Option6", 2));
        Game.Immune(ball);
        DraretroOptions options = Game.Get<DraretroOptions>("Options");
        Assert.Equal(new[] { "Pursuer1", "Pursuer2" }, Engine.Objects().Where(g => g.name.StartsWith("Pursuer")).Select(g => g.name));
        GameObject pursuer = GameObject.Find("Pursuer1");
        Vector3 velocity = pursuer.GetComponent<Rigidbody>().velocity;
        Vector3 toBall = ball.transform.position - pursuer.transform.position;
        Assert.InRange(velocity.x / velocity.z, toBall.x / toBall.z - 0.1, toBall.x / toBall.z + 0.1);
        // option6_3 holds at 3.5 through 4.9 s and reads 4 by 5.1 s.
        Assert.Equal(3.5f, options.option6_3);
        Scenes.Run(4.9f);
        Assert.Equal(3.5f, options.option6_3);
        Scenes.Run(0.2f);
        Assert.Equal(4, options.option6_3);

        Game.Immune(Game.Round("Easy", ("Option6", 6)));
        options = Game.Get<DraretroOptions>("Options");
        Assert.Equal(4, Engine.Objects().Count(g => g.name.StartsWith("Pursuer")));
        Scenes.Run(2);
        Assert.Equal(3.4f, options.option6_3, 4);

        Game.Round("Easy");
        Assert.DoesNotContain(Engine.Objects(), g => g.name.StartsWith("Pursuer"));
    }

    [Fact]
    public void MinesFillPickedCellsInSixteensAndEndTheRound()
    {
        int[] cells = new int[4];
        foreach (int code in new[] { 1, 3 })
        {
            Game.Round("Easy", ("Option7", code));
            GameObject[] mines = Game.Named("Mine(Clone)");
            Assert.Equal(0, mines.Length % 16);
            // Both remainders summing to zero puts each mine on a 5-unit grid offset by 47.5, such
            // as x = −47.5 or −42.5.
            Assert.All(mines, m => Assert.Equal(0, ((m.transform.position.x + 47.5f) % 5 + (m.transform.position.z + 47.5f) % 5), 3));
            cells[code] = mines.Length / 16;
        }
        Assert.True(cells[1] < cells[3]);

        GameObject ball = Game.Round("Easy", ("Option7", 3));
        // With the obstacles removed only the mine can hit the ball, and this round is not immune,
        // so the hit ends it.
        foreach (GameObject obstacle in Game.Named("Obstacle(Clone)")) UnityEngine.Object.Destroy(obstacle);
        ball.transform.position = Game.Named("Mine(Clone)")[0].transform.position;
        Scenes.Run(0.02f);
        Assert.Null(ball.GetComponent<Collider>());
        Scenes.Run(2);
        Assert.Equal("GameOver", Game.Scene);
    }

    [Fact]
    public void BlindnessLiftsTheCameraOnItsPeriodOrJumpsBetweenTwoHeights()
    {
        Game.Immune(Game.Round("Easy", ("Option8", 2)));
        Transform camera = GameObject.Find("Main Camera").transform;
        // With code 2 the camera sits at 5 until 2.9 s, is at 8 by 3.1 s, back at 5 by 4.1 s, and
        // at 8 again by 7.1 s.
        Scenes.Run(2.9f);
        Assert.Equal(5, camera.position.y, 4);
        Scenes.Run(0.2f);
        Assert.Equal(8, camera.position.y, 4);
        Scenes.Run(1);
        Assert.Equal(5, camera.position.y, 4);
        Scenes.Run(3);
        Assert.Equal(8, camera.position.y, 4);

        Game.Immune(Game.Round("Easy", ("Option8", 5)));
        // Code 5 is sampled every 0.1 s, and only the heights 3.5 and 6.5 may appear.
        float[] heights = Enumerable.Range(0, 50).Select(i => { Scenes.Run(0.1f); return GameObject.Find("Main Camera").transform.position.y; }).Distinct().OrderBy(h => h).ToArray();
        Assert.Equal(new[] { 3.5f, 6.5f }, heights);
    }
}
