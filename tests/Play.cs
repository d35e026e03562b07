using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base of the tests: a fresh save folder and the example's scene, played by commands.</summary>
public abstract class Play : IDisposable
{
    protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "island-tests-" + Guid.NewGuid().ToString("N"));
    protected Player player;

    protected Play()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", SaveFolder);
        player = new Player();
    }

    protected GameManager Game { get { return GameManager.Instance; } }
    protected UiControl Ui { get { return UiControl.Instance; } }
    protected GameSceneController Scene { get { return GameSceneController.Instance; } }

    /// <summary>Runs the commands, one a line, and returns the last one's output.</summary>
    protected string Do(params string[] commands)
    {
        string output = string.Empty;
        foreach (string command in commands) output = player.Run(command);
        return output;
    }

    protected string Screen(string key)
    {
        return player.Screen().TryGetValue(key, out string value) ? value : null;
    }

    protected static GameObject Find(string path)
    {
        return Player.FindPath(path);
    }

    /// <summary>Fails the test when a script exception reached log.txt.</summary>
    public void Dispose()
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", null);
        string log = Path.Combine(SaveFolder, "log.txt");
        string text = File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        if (Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
        Assert.DoesNotContain("Exception", text);
    }
}
