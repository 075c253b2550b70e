using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Short ways into the example's scenes for the tests.</summary>
static class Game
{
    public static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static GameObject[] Named(string name)
    {
        return Engine.Objects().Where(g => g.name == name).ToArray();
    }

    // Starts the game, stores the preferences, and opens a round at this level.
    public static GameObject Round(string level, params (string key, int value)[] prefs)
    {
        Scenes.Launch();
        foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
        Scenes.Press("Start");
        Scenes.Press(level);
        Assert.Equal("NimbleBall", Scene);
        return GameObject.Find("Ball");
    }

    // Takes away the ball's Gameover, so that no hit ends a long test.
    public static void Immune(GameObject ball)
    {
        UnityEngine.Object.Destroy(ball.GetComponent<Gameover>());
    }

    // The heading of a transform's forward, in degrees.
    public static double Yaw(Transform t)
    {
        return Math.Atan2(t.forward.x, t.forward.z) * 180 / Math.PI;
    }
}
