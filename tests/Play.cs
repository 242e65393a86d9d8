using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the host, with PlayerPrefs in a file of the test's own, and types commands.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Console.SetOut(output);
        Host.Start();
    }

    /// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
    protected string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
            Host.Do(command);
        return output.ToString();
    }

    /// <summary>Walks on along +Z for the time it takes to reach the next animal's trigger, then stops.</summary>
    protected string WalkToNextAnimal(bool first) => Do("axis Vertical 1", first ? "wait 2" : "wait 2.28", "axis Vertical 0");

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.path);
    }
}
