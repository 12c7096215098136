using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's sound player. It plays the clip Resources/Sound/&lt;name&gt; once: 2D sounds from
/// AudioSources on its own object, which is kept across scenes; 3D sounds from a new object at a
/// point, moved along with a transform while that transform lives. A source is removed when its
/// sound has ended. Each sound starts at once, whatever the delay.
/// </summary>
public class LANVOZASound : MonoBehaviour
{
    public static string soundFolder = "Sound/";

    private static LANVOZASound single;

    private class PlayingSound
    {
        public string name;
        public AudioSource source;
    }

    private List<PlayingSound> playingSounds = new List<PlayingSound>();

    public static LANVOZASound Single()
    {
        if (single == null)
        {
            GameObject soundObject = new GameObject();
            soundObject.name = "LANVOZASound";
            DontDestroyOnLoad(soundObject);
            single = soundObject.AddComponent<LANVOZASound>();
        }
        return single;
    }

    public AudioSource Play2DSound(string name, float volume = 1, float pitch = 1, float delay = 0)
    {
        return Play(name, gameObject.AddComponent<AudioSource>(), null, volume, pitch);
    }

    /// <summary>
    /// Plays at pos; with a follow transform the sound keeps its offset from it while it moves.
    /// </summary>
    public AudioSource PlaySound(string name, Vector3 pos, Transform follow, float volume = 1, float pitch = 1, float delay = 0)
    {
        GameObject soundObject = new GameObject();
        soundObject.name = "Sound " + name;
        soundObject.transform.position = pos;
        AudioSource source = soundObject.AddComponent<AudioSource>();
        source.spatialBlend = 1;
        return Play(name, source, follow, volume, pitch);
    }

    /// <summary>
    /// Lowers every playing source of that sound to silence over secs, then stops it.
    /// </summary>
    public void FadeOutAllOfSound(string name, float secs)
    {
        for (int i = 0; i < playingSounds.Count; i++)
        {
            if (playingSounds[i].name == name && playingSounds[i].source != null)
            {
                StartCoroutine(FadeOut(playingSounds[i].source, secs));
            }
        }
    }

    private AudioSource Play(string name, AudioSource source, Transform follow, float volume, float pitch)
    {
        source.clip = Resources.Load<AudioClip>(soundFolder + name);
        source.volume = volume;
        source.pitch = pitch;
        source.Play();
        PlayingSound sound = new PlayingSound();
        sound.name = name;
        sound.source = source;
        playingSounds.Add(sound);
        StartCoroutine(PlayToEnd(sound, follow));
        return source;
    }

    private IEnumerator PlayToEnd(PlayingSound sound, Transform follow)
    {
        AudioSource source = sound.source;
        Vector3 offset = follow != null ? source.transform.position - follow.position : Vector3.zero;
        while (source != null && source.isPlaying)
        {
            if (follow != null)
            {
                source.transform.position = follow.position + offset;
            }
            yield return null;
        }
        playingSounds.Remove(sound);
        if (source != null)
        {
            if (source.gameObject == gameObject)
            {
                Destroy(source);
            }
            else
            {
                Destroy(source.gameObject);
            }
        }
    }

    private IEnumerator FadeOut(AudioSource source, float secs)
    {
        float startVolume = source.volume;
        for (float t = 0; t < secs && source != null; t += Time.unscaledDeltaTime)
        {
            source.volume = startVolume * (1 - t / secs);
            yield return null;
        }
        if (source != null)
        {
            source.volume = 0;
            source.Stop();
        }
    }
}
