using UnityEngine;

/// <summary>The garage-side scenes and prefabs.</summary>
public static class GarageScenes
{
    public static void Register()
    {
    }
}
