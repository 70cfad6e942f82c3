/*
 * What every test shares: a fresh save database of its own, the example host started in
 * TitleScene, and a count of Application.Quit calls. Tests run one at a time, as the scripts keep
 * static state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected int quits;
    readonly Action countQuit;

    protected GameTest()
    {
        BB_DBConfig.dbpath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
        Time.timeScale = 1;
        Input.acceleration = Vector3.zero;
        Application.quitting += countQuit = () => quits++;
        Program.Start();
    }

    public void Dispose()
    {
        Application.quitting -= countQuit;
        File.Delete(BB_DBConfig.dbpath);
    }

    protected static string Do(string command) => Program.Execute(command);

    /// <summary>The one active object or component of that type.</summary>
    protected static T One<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>().Single();

    /// <summary>Begin from the title: the play scene loads and stands behind its hint.</summary>
    protected static void Play()
    {
        Do("click Begin");
        EngineHost.Step();
    }

    /// <summary>Play, with the hint touched away.</summary>
    protected static void Playing()
    {
        Play();
        Do("click Hint");
    }
}
