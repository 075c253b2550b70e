using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: opens the Menu scene, then takes each argument in order (a GUI button's label, NAME=VALUE
/// for a dropdown or toggle, or a key to hold) and prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Launch();
        Print();
        foreach (string arg in args)
        {
            int equals = arg.IndexOf('=');
            if (Enum.TryParse(arg, out KeyCode key))
            {
                Input.keys.Add(key);
            }
            else if (equals > 0 ? !Scenes.Set(arg.Substring(0, equals), arg.Substring(equals + 1)) : !Scenes.Press(arg))
            {
                Console.WriteLine("nothing on this screen answers to " + arg);
            }
            if (SceneManager.GetActiveScene().name == "NimbleBall") Scenes.Play();
            if (Application.hasQuit) return;
            Print();
        }
    }

    private static void Print()
    {
        foreach (string line in Scenes.Lines()) Console.WriteLine(line);
    }
}
