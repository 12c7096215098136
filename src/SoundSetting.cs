using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sound calls made by name, played through LANVOZASound, and the register of the looping sources
/// (engine and drift sounds) that a sound setting applies to.
/// </summary>
public static class SoundSetting
{
    private static List<AudioSource> additionAudios = new List<AudioSource>();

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
    /// Adds (true) or removes (false) a looping source; sources destroyed since are dropped.
    /// </summary>
    public static void AdditionSoundAudio(AudioSource source, bool add)
    {
        additionAudios.RemoveAll(audio => audio == null);
        if (add)
        {
            if (!additionAudios.Contains(source))
            {
                additionAudios.Add(source);
            }
        }
        else
        {
            additionAudios.Remove(source);
        }
    }
}
