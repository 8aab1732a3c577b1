using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine stand-in afresh, with its own saved-preferences file, and
/// runs the game through the example host's scene and commands.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly Host host = new Host();
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Environment.SetEnvironmentVariable("PLAYGAMES_DECLINE", null);
        Environment.SetEnvironmentVariable("ANDROID_PACKAGES", null);
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        GooglePlayScript.jibunGO = null;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    protected string Launch() => Capture(host.Start);

    /// <summary>Runs host commands and returns what they printed.</summary>
    protected string Run(params string[] commands) => Capture(() => Array.ForEach(commands, host.Run));

    protected string Capture(Action action)
    {
        int start = output.GetStringBuilder().Length;
        action();
        return output.ToString().Substring(start);
    }

    protected void Seconds(float seconds) => host.Frames((int)Math.Ceiling(seconds / Host.FrameStep));

    /// <summary>Begins the run and waits until the first rings are laid.</summary>
    protected void BeginRun()
    {
        Run("click Player BeginGameButton");
        Seconds(0.5f);
    }

    /// <summary>Seeds the engine's random numbers so that the next value drawn passes the test.</summary>
    protected static void NextRandom(Func<double, bool> wanted)
    {
        int seed = Enumerable.Range(0, 1000).First(s => wanted(new System.Random(s).NextDouble()));
        UnityEngine.Random.InitState(seed);
    }

    protected static GameObject Obj(string name) => Host.Find(name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static bool Active(string name) => Obj(name).activeInHierarchy;
    protected static PlayerController Player => Get<PlayerController>("Player");
    protected static LevelManager LM => Get<LevelManager>("LevelManager");
    protected static GameObject[] ActiveRings => Engine.Objects.Where(o => o.CompareTag("FirstRing") && o.activeInHierarchy)
        .OrderBy(o => o.transform.position.z).ToArray();
}
