// Stand-in for DOTween (DG.Tweening): a small working tween engine (tween types, eases, the per-frame update).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, InOutSine, OutBack, OutExpo, OutElastic, OutSine, InOutExpo }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast, FastBeyond360, LocalAxisAdd }

    /// <summary>
    /// A running tween. It starts playing at once, waits its delay, then reads its start value and
    /// runs its loops; it is removed when it completes or is killed.
    /// </summary>
    public abstract class Tween
    {
        internal object target, id;
        internal float duration, delay, delayElapsed, position;
        internal int loops = 1, completedLoops;
        internal LoopType loopType;
        internal Ease? ease;                 // null: DOTween's default ease, OutQuad
        internal AnimationCurve curve;
        internal bool independent, relative, speedBased, started, atOnce, playing = true, alive = true;
        internal TweenCallback onComplete;

        internal Tween(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            TweenManager.tweens.Add(this);
        }

        /// <summary>Reads the start value (and applies SetRelative).</summary>
        internal virtual void Startup() { }
        /// <summary>Sets the value for the eased progress v (0 = start, 1 = end; may overshoot).</summary>
        internal virtual void Apply(float v) { }
        /// <summary>Distance from start to end, for SetSpeedBased.</summary>
        internal virtual float Distance() { return 0; }

        internal bool TargetGone
        {
            get { return target is UnityEngine.Object o && o == null; }
        }

        void Begin()
        {
            started = true;
            Startup();
            if (speedBased) duration = duration > 0 ? Distance() / duration : 0;
        }

        /// <summary>Duration 0 without delay: the end value is set on creation; it completes at the next update.</summary>
        internal void ApplyAtOnce()
        {
            Begin();
            atOnce = true;
            Apply(Value(0, 1));
        }

        /// <summary>Undoes ApplyAtOnce when a later chain call (delay, relative) changes the start.</summary>
        internal void Rewind()
        {
            if (!atOnce) return;
            Apply(Value(0, 0));
            started = atOnce = false;
        }

        float Value(int loop, float p)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1 - p;
            return curve != null ? curve.Evaluate(p) : Eval(ease, p);
        }

        internal void Advance(float dt)
        {
            if (!started)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return;
                dt = delayElapsed - delay;
                Begin();
            }
            position += dt;
            while (duration > 0 && position >= duration && (loops == -1 || completedLoops < loops - 1))
            {
                position -= duration;
                completedLoops++;
            }
            if (duration <= 0 || position >= duration) Finish(true);
            else Apply(Value(completedLoops, position / duration));
        }

        /// <summary>Kills the tween; with complete it first snaps to the end value and calls OnComplete (not for infinite loops, which have no end, as in DOTween).</summary>
        internal void Finish(bool complete)
        {
            if (!alive) return;
            alive = false;
            if (!complete || TargetGone || loops == -1) return;
            if (!started) Begin();
            Apply(Value(loops - 1, 1));
            if (onComplete == null) return;
            try
            {
                onComplete();
            }
            catch (Exception e)   // as DOTween's safe mode: a failing callback is logged, the other tweens go on
            {
                Debug.LogWarning("DOTween: an error inside a tween callback was taken care of: " + e);
            }
        }

        static float Eval(Ease? e, float t)
        {
            switch (e)
            {
                case null: return t * (2 - t);
                case Ease.Linear: return t;
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
                case Ease.OutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
                case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                case Ease.OutElastic:
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3)) + 1;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                default: // InOutExpo
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1 - 0.5f * (float)Math.Pow(2, 10 - 20 * t);
            }
        }
    }

    /// <summary>A tween that changes a value (what the shortcuts return).</summary>
    public abstract class Tweener : Tween
    {
        internal Tweener(object target, float duration) : base(target, duration) { }
    }

    /// <summary>Tweens a value held as float components (float, Vector2, Vector3, Color).</summary>
    sealed class ValueTweener : Tweener
    {
        readonly Func<float[]> get;
        readonly Action<float[]> set;
        float[] start, end;

        internal ValueTweener(object target, Func<float[]> get, Action<float[]> set, float[] end, float duration) : base(target, duration)
        {
            this.get = get;
            this.set = set;
            this.end = end;
        }

        internal override void Startup()
        {
            start = get();
            if (relative)
            {
                float[] e = new float[end.Length];
                for (int i = 0; i < e.Length; i++) e[i] = start[i] + end[i];
                end = e;
            }
        }

        internal override void Apply(float v)
        {
            float[] r = new float[start.Length];
            for (int i = 0; i < r.Length; i++) r[i] = start[i] + (end[i] - start[i]) * v;
            set(r);
        }

        internal override float Distance()
        {
            float s = 0;
            for (int i = 0; i < start.Length; i++) s += (end[i] - start[i]) * (end[i] - start[i]);
            return (float)Math.Sqrt(s);
        }
    }

    /// <summary>DORotate / DOLocalRotate: euler angles tweened as DOTween's rotate modes do.</summary>
    sealed class RotateTweener : Tweener
    {
        readonly Transform tr;
        readonly bool local;
        readonly RotateMode mode;
        readonly Vector3 end;
        Vector3 start, change;

        internal RotateTweener(Transform tr, bool local, Vector3 end, float duration, RotateMode mode) : base(tr, duration)
        {
            this.tr = tr;
            this.local = local;
            this.end = end;
            this.mode = mode;
        }

        internal override void Startup()
        {
            start = local ? tr.localEulerAngles : tr.eulerAngles;
            if (mode == RotateMode.LocalAxisAdd || relative) change = end;
            else
            {
                change = new Vector3(end.x - start.x, end.y - start.y, end.z - start.z);
                if (mode == RotateMode.Fast) change = new Vector3(Short(change.x), Short(change.y), Short(change.z));
            }
        }

        static float Short(float d)
        {
            return d - 360 * (float)Math.Round(d / 360);
        }

        internal override void Apply(float v)
        {
            Vector3 c = new Vector3(change.x * v, change.y * v, change.z * v);
            Quaternion q = mode == RotateMode.LocalAxisAdd
                ? Quaternion.Euler(start) * Quaternion.Euler(c)
                : Quaternion.Euler(new Vector3(start.x + c.x, start.y + c.y, start.z + c.z));
            if (local) tr.localRotation = q;
            else tr.rotation = q;
        }
    }

    /// <summary>DOShakePosition: moves the local position between random offsets (vibrato per second), fading out, and restores it at the end.</summary>
    sealed class ShakeTweener : Tweener
    {
        readonly Transform tr;
        readonly float strength;
        readonly int steps;
        Vector3 start, from, to;
        int step = -1;

        internal ShakeTweener(Transform tr, float duration, float strength, int vibrato) : base(tr, duration)
        {
            this.tr = tr;
            this.strength = strength;
            steps = Math.Max(1, (int)(vibrato * duration));
            ease = Ease.Linear;
        }

        internal override void Startup()
        {
            start = tr.localPosition;
        }

        internal override void Apply(float v)
        {
            if (v >= 1)
            {
                tr.localPosition = start;
                return;
            }
            float s = v * steps;
            int i = (int)s;
            while (step < i)
            {
                step++;
                from = to;
                float k = strength * (1 - (float)(step + 1) / steps);
                double a = UnityEngine.Random.Range(0f, 2 * (float)Math.PI), z = UnityEngine.Random.Range(-1f, 1f), r = Math.Sqrt(1 - z * z);
                to = new Vector3((float)(r * Math.Cos(a)) * k, (float)(r * Math.Sin(a)) * k, (float)z * k);
            }
            float f = s - i;
            tr.localPosition = new Vector3(start.x + from.x + (to.x - from.x) * f, start.y + from.y + (to.y - from.y) * f, start.z + from.z + (to.z - from.z) * f);
        }
    }

    /// <summary>DOVirtual.DelayedCall: nothing to tween, OnComplete after the delay.</summary>
    sealed class CallTween : Tween
    {
        internal CallTween(float delay, TweenCallback callback, bool ignoreTimeScale) : base(null, 0)
        {
            this.delay = delay;
            onComplete = callback;
            independent = ignoreTimeScale;
        }
    }

    /// <summary>Advances every tween once per frame, after the scripts' Update (EngineHost.AfterUpdate).</summary>
    static class TweenManager
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            EngineHost.AfterUpdate += Update;
        }

        /// <summary>Runs the static constructor (hooks the frame update) before any tween exists.</summary>
        internal static void Hook() { }

        static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.alive) continue;
                if (t.TargetGone) t.alive = false;
                else if (t.playing) t.Advance(t.independent ? Time.unscaledDeltaTime : Time.deltaTime);
            }
            tweens.RemoveAll(t => !t.alive);
        }

        /// <summary>Alive tweens whose target or id equals targetOrId (a copy: callbacks may change the list); null finds none, as in DOTween.</summary>
        internal static List<Tween> Find(object targetOrId)
        {
            return tweens.FindAll(t => t.alive && targetOrId != null && (Equals(targetOrId, t.target) || Equals(targetOrId, t.id)));
        }
    }
}
