using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's and the engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example afresh for each test, with a saved-progress file of its own, and reads what
/// a player would see: the objects, the log and the saved ints.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    readonly TextWriter error = Console.Error;
    protected readonly StringWriter Log = new StringWriter();

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Console.SetError(Log);
        Example.Out = new StringWriter();
        // A new process starts with the game's statics at their defaults.
        foreach (FieldInfo f in typeof(MainMenu).Assembly.GetTypes().Where(t => t.Namespace == null)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly))
        {
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }
        Example.Start();
    }

    public void Dispose()
    {
        Console.SetError(error);
        File.Delete(prefs);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Example.Run(line);
        }
    }

    /// <summary>
    /// From the menu into the gameplay scene: mode, then level (none for free).
    /// </summary>
    protected static void Enter(string mode, int level = 0)
    {
        // The level is unlocked as if the ones before it had been played.
        string saved = mode == "Checkpoint" ? "levels1" : "levels2";
        PlayerPrefs.SetInt(saved, Math.Max(level, PlayerPrefs.GetInt(saved)));
        Run("click Play", "click " + mode);
        if (level > 0)
        {
            Run("click Level" + level);
        }
        Run("wait 3.1");
        Assert.Equal(2, Application.loadedLevel);
    }

    /// <summary>
    /// Enters a level and waits until its intro has been typed and the level has started.
    /// </summary>
    protected static void Start(string mode, int level)
    {
        Enter(mode, level);
        Run("wait 7");
        Assert.False(Active("TextPanel"));
    }

    /// <summary>
    /// Drives through the level's three checkpoints and waits for the complete panel.
    /// </summary>
    protected static void Complete(int level)
    {
        Run("trigger Bus Check" + level + "_1", "trigger Bus Check" + level + "_2", "trigger Bus Check" + level + "_3", "wait 1.1");
    }

    protected void Save(string key, int value)
    {
        File.WriteAllText(prefs, key + "=" + value);
    }

    protected static GameObject Obj(string name)
    {
        return Engine.Objects().First(o => o.name == name);
    }

    protected static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Text(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    protected static bool Interactable(string name)
    {
        return Obj(name).GetComponent<Button>().interactable;
    }

    protected void AssertLogEnds(params string[] lines)
    {
        Assert.Equal(lines, Log.ToString().TrimEnd().Split(Environment.NewLine).TakeLast(lines.Length));
    }

    protected int Count(string logLine)
    {
        return Log.ToString().Split('\n').Count(l => l.TrimEnd() == logLine);
    }
}
