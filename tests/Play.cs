/*
 * Base for every test class: Start clears saved prefs, sets normal time speed and the quit flag
 * off, points Host's screen and console at this test's writers, starts the scene and runs
 * commands, and Do runs more. The helpers read the screen log or look objects up through Host.
 * This state is static, so the assembly attribute turns off parallel runs.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start's scenes on a fresh device, through Game.Do as the example takes typed
/// commands, and keeps what the screen shows.
/// </summary>
public abstract class Play
{
    /// <summary>
    /// Start does not clear these, so a second Start in one test adds to the first's lines; xUnit
    /// makes a new instance per test, giving each test empty ones.
    /// </summary>
    readonly StringWriter screen = new StringWriter();
    readonly StringWriter console = new StringWriter();

    protected void Start(string scene, params string[] commands)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Host.quit = false;
        Host.screen = screen;
        Host.console = console;
        Game.Start(scene);
        Do(commands);
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Game.Do(command);
        }
    }

    protected string Screen { get { return screen.ToString(); } }

    /// <summary>What the scripts threw or logged as errors.</summary>
    protected string Errors { get { return string.Join("\n", console.ToString().Split('\n').Where(l => l.StartsWith("error"))); } }

    protected void Shows(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.Contains(line, Screen);
        }
    }

    protected static GameObject Find(string name)
    {
        return Host.Find(name);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }

    protected int Count(string text)
    {
        // A text found twice splits the log into three pieces, so the count is pieces minus one.
        return Screen.Split(text).Length - 1;
    }

    protected static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
}
