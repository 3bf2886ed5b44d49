using System;
using UnityEngine;

// The engine stand-in is one shared world: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>Runs frames until the condition holds, for at most the given seconds of frames.</summary>
    public static bool Until(Func<bool> done, float seconds)
    {
        for (int n = (int)(seconds / Engine.Step); n > 0 && !done(); n--)
            Engine.Frame();
        return done();
    }
}
