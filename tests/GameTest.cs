using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs in a fresh working folder, so it starts from an empty PlayerPrefs file.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string home = Directory.GetCurrentDirectory();
    readonly string folder = Path.Combine(Path.GetTempPath(), "monkeys-" + Guid.NewGuid());

    protected GameTest()
    {
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(home);
        Directory.Delete(folder, true);
    }

    /// <summary>Starts the program on Title, with the given keys saved before it starts.</summary>
    protected static Host Launch(params (string key, int value)[] save)
    {
        var host = new Host();
        if (save.Length == 0)
            return host;
        foreach (var (key, value) in save)
            PlayerPrefs.SetInt(key, value);
        return new Host();
    }

    /// <summary>
    /// Starts a new game, puts it on day 2 with the given changes to its save, starts the program
    /// again and continues to Main.
    /// </summary>
    protected static Host Continue(params (string key, int value)[] changes)
    {
        Press(Launch(), "StartGame");
        PlayerPrefs.SetInt("Days", 2);
        foreach (var (key, value) in changes)
            PlayerPrefs.SetInt(key, value);
        return Restart();
    }

    /// <summary>Starts the program again on the save it left and continues to Main.</summary>
    protected static Host Restart()
    {
        var host = new Host();
        Press(host, "Continue");
        Assert.Equal("Main", host.SceneName);
        return host;
    }

    /// <summary>Presses each handler in turn; every one must be pressable.</summary>
    protected static void Press(Host host, params string[] handlers)
    {
        foreach (string handler in handlers)
            Assert.Null(host.Press(handler));
    }
}
