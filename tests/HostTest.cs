using System;
using System.Linq;
using System.Reflection;
using GameDataEditor;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host afresh for each test: no saved progress, the garage loaded.</summary>
public abstract class HostTest
{
    protected HostTest(bool editor = false)
    {
        StartHost(editor, null);
    }

    /// <summary>The game's static fields with the values a new run starts with, read before any test runs the game.</summary>
    static readonly (FieldInfo field, object value)[] NewRun = typeof(Main).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    /// <summary>A new run of the host in the garage, on the given PlayerPrefs file (null: a new install kept in memory).</summary>
    protected static void StartHost(bool editor, string prefsFile)
    {
        DG.Tweening.DOTween.KillAll();
        // A new run: no scene to load, no singletons, empty caches; the session hub loads the data and the saved progress again.
        foreach (var (field, value) in NewRun)
        {
            field.SetValue(null, value);
            (value as System.Collections.IList)?.Clear();
        }
        Host.Start(editor, prefsFile);
    }

    protected static string Run(params string[] lines)
    {
        return string.Concat(lines.Select(Host.Execute));
    }

    protected static string TextOf(string name)
    {
        return Host.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>Whether a player sees an active object of that name or path.</summary>
    protected static bool Shown(string name)
    {
        try
        {
            Host.Find(name);
            return true;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    /// <summary>The player's saved record: coins, chosen car and level, medals.</summary>
    protected static GDEUserData User
    {
        get { return Main.Sington().GetUserData(); }
    }
}
