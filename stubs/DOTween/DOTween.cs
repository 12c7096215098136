// Stand-in for DOTween (DG.Tweening): the static API, the shortcut extensions and the chain settings.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>
        /// DOTween's Init takes optional recycling, safe-mode and log settings and returns an
        /// IDOTweenInit for chaining; this stub takes nothing, returns nothing and only hooks the
        /// per-frame update.
        /// </summary>
        public static void Init()
        {
            TweenManager.Hook();
        }

        /// <summary>Kills the tweens whose target or id is targetOrId; with complete they first snap to their end.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            var found = TweenManager.Find(targetOrId);
            foreach (Tween t in found) t.Finish(complete);
            return found.Count;
        }

        /// <summary>Kills every tween (for a host resetting the engine between runs).</summary>
        public static int KillAll()
        {
            var all = TweenManager.tweens.FindAll(t => t.alive);
            foreach (Tween t in all) t.Finish(false);
            return all.Count;
        }

        public static int Complete(object targetOrId)
        {
            return Kill(targetOrId, true);
        }

        public static int Play(object targetOrId) { return SetPlaying(targetOrId, true); }
        public static int Pause(object targetOrId) { return SetPlaying(targetOrId, false); }

        static int SetPlaying(object targetOrId, bool playing)
        {
            var found = TweenManager.Find(targetOrId);
            foreach (Tween t in found) t.playing = playing;
            return found.Count;
        }

        /// <summary>True while a matching tween is alive, paused or not (as DOTween's default).</summary>
        public static bool IsTweening(object targetOrId)
        {
            return TweenManager.Find(targetOrId).Count > 0;
        }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            return new CallTween(delay, callback, ignoreTimeScale);
        }
    }

    public static class ShortcutExtensions
    {
        static float[] ToArray(Vector3 v) { return new float[] { v.x, v.y, v.z }; }
        static Vector3 ToVector3(float[] a) { return new Vector3(a[0], a[1], a[2]); }
        static float[] ToArray(Color c) { return new float[] { c.r, c.g, c.b, c.a }; }
        static Color ToColor(float[] a) { return new Color(a[0], a[1], a[2], a[3]); }

        /// <summary>
        /// A tween of zero duration gets its end value here, as soon as it is created and before
        /// any chained settings; DOTween applies a tween first at its next update. SetDelay and
        /// SetRelative later undo this early value through Rewind.
        /// </summary>
        static Tweener ApplyIfInstant(Tweener t)
        {
            if (t.duration <= 0) t.ApplyAtOnce();
            return t;
        }

        static Tweener Vec(Component c, Func<Vector3> get, Action<Vector3> set, Vector3 end, float d)
        {
            return ApplyIfInstant(new ValueTweener(c, () => ToArray(get()), a => set(ToVector3(a)), ToArray(end), d));
        }

        static Tweener Axis(Component c, Func<Vector3> get, Action<Vector3> set, int axis, float end, float d)
        {
            return ApplyIfInstant(new ValueTweener(c, () => new float[] { ToArray(get())[axis] },
                a => { float[] v = ToArray(get()); v[axis] = a[0]; set(ToVector3(v)); }, new float[] { end }, d));
        }

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
        {
            return Vec(t, () => t.position, v => t.position = v, endValue, duration);
        }

        public static Tweener DOMoveY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
        {
            return Vec(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 0, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 1, endValue, duration);
        }

        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return ApplyIfInstant(new RotateTweener(t, false, endValue, duration, mode));
        }

        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return ApplyIfInstant(new RotateTweener(t, true, endValue, duration, mode));
        }

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return Vec(t, () => t.localScale, v => t.localScale = v, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration);
        }

        public static Tweener DOScaleZ(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 2, endValue, duration);
        }

        /// <summary>Shakes the local position; randomness and snapping are ignored (the direction is fully random).</summary>
        public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false)
        {
            return ApplyIfInstant(new ShakeTweener(t, duration, strength, vibrato));
        }

        public static Tweener DOAnchorPos3D(this RectTransform t, Vector3 endValue, float duration)
        {
            return Vec(t, () => t.anchoredPosition3D, v => t.anchoredPosition3D = v, endValue, duration);
        }

        public static Tweener DOSizeDelta(this RectTransform t, Vector2 endValue, float duration)
        {
            return ApplyIfInstant(new ValueTweener(t, () => new float[] { t.sizeDelta.x, t.sizeDelta.y },
                a => t.sizeDelta = new Vector2(a[0], a[1]), new float[] { endValue.x, endValue.y }, duration));
        }

        public static Tweener DOColor(this Graphic g, Color endValue, float duration)
        {
            return ApplyIfInstant(new ValueTweener(g, () => ToArray(g.color), a => g.color = ToColor(a), ToArray(endValue), duration));
        }

        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration)
        {
            return ApplyIfInstant(new ValueTweener(r, () => ToArray(r.color), a => r.color = ToColor(a), ToArray(endValue), duration));
        }

        public static Tweener DOFade(this Graphic g, float endValue, float duration)
        {
            return ApplyIfInstant(new ValueTweener(g, () => new float[] { g.color.a },
                a => { Color c = g.color; c.a = a[0]; g.color = c; }, new float[] { endValue }, duration));
        }

        /// <summary>Kills the tweens made by shortcuts on this component.</summary>
        public static int DOKill(this Component c, bool complete = false)
        {
            return DOTween.Kill(c, complete);
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Kills the tween; with complete it first snaps to its end.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Finish(complete);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.curve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween
        {
            t.curve = curve;
            return t;
        }

        /// <summary>-1 loops forever; 0 counts as 1.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops < 0 ? -1 : Math.Max(1, loops);
            t.loopType = loopType;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (delay > 0) t.Rewind();
            t.delay = delay;
            return t;
        }

        /// <summary>true: runs on unscaled time (goes on at time scale 0).</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independent = isIndependentUpdate;
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            t.relative = isRelative;
            if (isRelative) t.Rewind();
            return t;
        }

        /// <summary>
        /// DOTween's SetSpeedBased takes an optional bool; this stub has none and can only switch
        /// speed-based mode on. As in DOTween, the duration then counts as units per second.
        /// </summary>
        public static T SetSpeedBased<T>(this T t) where T : Tween
        {
            t.speedBased = true;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
