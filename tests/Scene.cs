using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host afresh for each test: no saved progress, the garage loaded.</summary>
public abstract class HostTest
{
    protected HostTest(bool editor = false)
    {
        DG.Tweening.DOTween.KillAll();
        // A new install: the game's session hub loads the data and the saved progress again.
        typeof(Main).GetField("single", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Garage.initWidgets = false;
        Host.Start(editor, null);
    }

    protected static string Run(params string[] lines)
    {
        return string.Concat(lines.Select(Host.Execute));
    }

    protected static string TextOf(string name)
    {
        return Host.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }
}
