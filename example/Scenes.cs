using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine assets that are not written as files: each scene and prefab the game loads by name,
/// built in code with the objects and settings it holds.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        EngineHost.SetResourcesFolder(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources"));
        // The layers the game names; the wheel raycast mask leaves out 8, 9, 12 and 14.
        EngineHost.SetLayers(new Dictionary<int, string> { { 8, "CarCollider" }, { 9, "Wall" }, { 10, "Road" }, { 11, "RoadItem" } });
        EngineHost.RegisterPrefab("FadeCanvas", FadeCanvas);
        GarageScenes.Register();
        LevelScenes.Register();
    }

    /// <summary>The full-screen fader: a FadeEffect with its fader image.</summary>
    static GameObject FadeCanvas()
    {
        var fade = Build.Add<FadeEffect>("FadeCanvas");
        fade.fader = Build.Image("Fader", fade.transform);
        fade.fader.color = new Color(0, 0, 0, 0);
        return fade.gameObject;
    }
}
