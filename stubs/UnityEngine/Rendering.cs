// Stand-in for the Unity engine (UnityEngine): audio, particles, rendering assets, AnimationCurve and the inspector attributes.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    /// <summary>No sound device: playing is a flag, and a missing clip plays nothing.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, minDistance = 1, spatialBlend;
        public bool loop;
        bool playing;

        public bool isPlaying { get { return playing && clip != null; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public sealed class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
        public bool isPlaying { get; private set; }

        /// <summary>Plays this system and the ones below it.</summary>
        public void Play() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true; }
        public void Stop() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = false; }
    }

    public class Texture : Object { }

    public sealed class Sprite : Object { }

    /// <summary>Nothing is drawn, so textures and their offsets are not kept.</summary>
    public class Material : Object
    {
        public Color color = Color.white;

        internal Material() { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }

        public void SetTexture(string name, Texture value) { }
        public void SetTextureOffset(string name, Vector2 offset) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material shared;
        [NonSerialized] bool own;   // a copy makes its own material again

        public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }

        /// <summary>This renderer's own copy of the shared material, made on first use (blank if there is none).</summary>
        public Material material
        {
            get
            {
                if (!own) shared = shared == null ? new Material() : new Material(shared);
                own = true;
                return shared;
            }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public sealed class Camera : Behaviour { }

    /// <summary>No curve gets keys, and a curve without keys evaluates to 0.</summary>
    public sealed class AnimationCurve
    {
        public float Evaluate(float time) { return 0; }
    }

    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public sealed class ExecuteInEditMode : Attribute { }
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
        public AddComponentMenu(string menuName, int order) { }
    }

    /// <summary>AddComponent adds the required component first when it is missing.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
