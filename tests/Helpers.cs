using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>The GamePlay scene on a device holding the given saved data (an int, float or
    /// string each), after its first frame.</summary>
    public static void Load(params (string key, object value)[] prefs)
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
        Scene.Load();
        Engine.Step(Engine.Frame);
    }

    /// <summary>The active object of that name's component.</summary>
    public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>What the engine prints while the action runs.</summary>
    public static string Output(Action action)
    {
        var before = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        Engine.Printing = true;
        try { action(); }
        finally
        {
            Engine.Printing = false;
            Console.SetOut(before);
        }
        return writer.ToString();
    }
}
