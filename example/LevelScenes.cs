using UnityEngine;

/// <summary>The level-side scenes and prefabs.</summary>
public static class LevelScenes
{
    public static void Register()
    {
    }
}
