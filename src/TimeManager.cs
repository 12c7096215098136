using UnityEngine;

/// <summary>
/// The game's time scale. It drives the engine's Time.timeScale, so 0 (pause, tutorial, results)
/// freezes scaled time, Invoke and normal tweens, while unscaled tweens and timers go on.
/// </summary>
public static class TimeManager
{
    public static float scale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
}
