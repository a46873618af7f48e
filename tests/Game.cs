// What every test starts from: a fresh engine (no objects, time 0, no input, empty PlayerPrefs,
// no network) and the game's statics as the program first loads them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EngineHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    static List<(FieldInfo field, object value)> statics;

    protected Game()
    {
        statics ??= new[] { typeof(Menu1).Assembly, typeof(JoystickCircle).Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<"))
            .Select(f => (f, f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null))).ToList();
        foreach (var (field, value) in statics) field.SetValue(null, value is Array a ? a.Clone() : value);
        Host.Reset();
    }

    // A scene object with a tag and the given components.
    protected static GameObject Make(string name, string tag = "Untagged", params Type[] components) =>
        Host.Make(name, tag, components);

    protected static T Make<T>(string name, string tag = "Untagged") where T : Component =>
        Host.Make(name, tag, typeof(T)).GetComponent<T>();
}
