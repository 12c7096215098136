using UnityEngine;

/// <summary>
/// Sound calls made by name, played through LANVOZASound.
/// </summary>
public static class SoundSetting
{
    /// <summary>
    /// Plays a 2D sound once and returns its source, so the caller can check or stop it.
    /// </summary>
    public static AudioSource PlaySoundWithReturn(string name, float vol)
    {
        return LANVOZASound.Single().Play2DSound(name, vol);
    }

    public static void FadeOutAllOfSound(string name, float secs)
    {
        LANVOZASound.Single().FadeOutAllOfSound(name, secs);
    }

    /// <summary>
    /// Registers a looping source (true) for the sound settings; there are no sound settings, so
    /// nothing keeps it.
    /// </summary>
    public static void AdditionSoundAudio(AudioSource source, bool add)
    {
    }
}
