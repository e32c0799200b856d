using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' way into the game: a fresh start of the program (the scripts' statics as they were at
/// start, time running, no keys held, a pinned Random, an empty PlayerPrefs file of the tests' own),
/// the example's builders, and the start's own commands.
/// </summary>
public static class Play
{
    static readonly List<KeyValuePair<FieldInfo, object>> statics = new List<KeyValuePair<FieldInfo, object>>();
    public static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs-" + Environment.ProcessId + ".txt");

    static Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        foreach (Type t in typeof(MainMenu).Assembly.GetTypes())
        {
            if (t.IsGenericTypeDefinition) continue;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) statics.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
        }
        Host.RegisterScenes();
    }

    /// <summary>Starts the program afresh, with nothing saved, at the scene and runs its first frame.</summary>
    public static void Start(string scene, int seed = 1)
    {
        PlayerPrefs.DeleteAll();
        Restart(scene, seed);
    }

    /// <summary>Starts the program again at the scene, keeping what PlayerPrefs holds.</summary>
    public static void Restart(string scene, int seed = 1)
    {
        foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
        Time.timeScale = 1f;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        Application.quitRequested = false;
        Input.Clear();
        UnityEngine.Random.InitState(seed);
        World.Errors.Clear();
        World.Load(scene);
        World.Frame(Host.FrameLength);
    }

    /// <summary>Runs the start's commands, a line each; returns what they printed.</summary>
    public static string Do(params string[] lines)
    {
        string printed = "";
        foreach (string line in lines) printed += Host.Do(line);
        return printed;
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static T Get<T>(string name) where T : Component
    {
        GameObject go = GameObject.Find(name);
        Assert.True(go != null, "no active object named " + name);
        return go.GetComponent<T>();
    }

    public static int Count(string name)
    {
        int n = 0;
        foreach (GameObject go in World.Objects) if (go.activeInHierarchy && go.name == name) n++;
        return n;
    }
}
