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

    /// <summary>Presses each handler in turn; every one must be pressable.</summary>
    protected static void Press(Host host, params string[] handlers)
    {
        foreach (string handler in handlers)
            Assert.Null(host.Press(handler));
    }
}
