using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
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
