using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the example host as a player would (Menu loaded) with the output captured, and drives it
/// by the host's own commands.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Program.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
    }

    /// <summary>The game scene on a level, as a level button leaves the prefs.</summary>
    protected static void Level(int levelId, int car = 0)
    {
        PlayerPrefs.SetInt("LevelID", levelId);
        PlayerPrefs.SetInt("SetCar", car);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
        Do("wait 0.02");
    }

    protected static GameObject Obj(string name)
    {
        return Program.Named(name);
    }

    protected static bool Active(string name)
    {
        return Obj(name).activeInHierarchy;
    }

    protected static T Get<T>(string name)
    {
        return Obj(name).GetComponent<T>();
    }

    protected static GameObject Car { get { return GameObject.FindGameObjectWithTag("Player"); } }
    protected static int Cash { get { return PlayerPrefs.GetInt("Cash"); } }
}
