/*
 * Base for xUnit tests that drive the game through Program's commands. The static constructor
 * snapshots every non-constant static field of the listed classes once; each test's constructor
 * destroys all objects, clears prefs, restores the snapshot, captures console output and rebuilds
 * the menu. Parallel runs are off because all of this is shared static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh menu scene built by the start, with the scripts' static state cleared.
public abstract class GameTest
{
    static readonly (FieldInfo field, object value)[] initial;
    protected readonly StringWriter output = new StringWriter();

    static GameTest()
    {
        // Cleared before the snapshot because reading UserPrefs' fields first runs its
        // initialisers, which read PlayerPrefs, so the saved values are the defaults.
        PlayerPrefs.DeleteAll();
        initial = new[] { typeof(UserPrefs), typeof(Constants), typeof(HUDMenuEventListner), typeof(TricksHandler), typeof(EVP.CameraSmoothFollow),
                          typeof(Time), typeof(AudioListener), typeof(Application), typeof(Input), typeof(Program) }
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral).Select(f => (f, Copy(f.GetValue(null)))).ToArray();
    }

    /// <summary>
    /// Arrays are cloned on save and on restore, so a test writing into one cannot change the
    /// snapshot.
    /// </summary>
    static object Copy(object value) => value is Array array ? array.Clone() : value;

    protected GameTest()
    {
        foreach (var g in GameObject.all.ToArray()) Object.Destroy(g);
        PlayerPrefs.DeleteAll();
        foreach (var (field, value) in initial) field.SetValue(null, Copy(value));
        Console.SetOut(output);
        Program.BuildMenu();
    }

    protected static void Run(string line) => Program.Run(line.Split(' '));
    protected static GameObject Get(string name) => GameObject.all.Find(g => g.name == name);
    protected static GameManager.GameState State => GameManager.Instance.GetCurrentGameState();
    protected static AudioSource Music => Get("SoundManager").GetComponent<AudioSource>();

    protected static void OpenLevels()
    {
        Run("MenuManager SwitchNextMenu");
        Run("tick");
    }

    protected static HUDMenuEventListner Race()
    {
        OpenLevels();
        Run("1 OnClick");
        Run("tick 2");
        Run("Loading OnTouchToStartPress");
        return Object.FindObjectOfType<HUDMenuEventListner>();
    }
}
