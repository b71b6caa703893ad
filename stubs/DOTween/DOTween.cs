// Stand-in for the DOTween tweening library: tweens and sequences run over their duration in the engine stand-in's frame loop and end at their end value.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;
        float elapsed;
        internal TweenCallback onComplete;
        internal bool inSequence;

        /// <summary>begin runs on the first step and gives the setter for a progress from 0 to 1.</summary>
        internal Tween(float duration, Func<Action<float>> begin)
        {
            this.duration = duration;
            this.begin = begin;
            EngineHost.Tick(dt => inSequence || Step(dt));
        }

        internal virtual bool Step(float dt)
        {
            apply ??= begin();
            elapsed += dt;
            float k = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
            apply(k);
            if (k < 1) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public class Sequence : Tween
    {
        readonly Queue<Tween> tweens = new Queue<Tween>();
        internal Sequence() : base(0, null) { }

        public Sequence Append(Tween t)
        {
            t.inSequence = true;
            tweens.Enqueue(t);
            return this;
        }

        internal override bool Step(float dt)
        {
            while (tweens.Count > 0)
            {
                if (!tweens.Peek().Step(dt)) return false;
                tweens.Dequeue();
                // The time the finished tween overshot is dropped, so each later tween starts up
                // to a frame late. DOTween keeps a sequence's timeline exact.
                dt = 0;
            }
            onComplete?.Invoke();
            return true;
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() => new Sequence();
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOShakeRotation(this Transform target, float duration, float strength) => new Tween(duration, () =>
        {
            Quaternion from = target.rotation;
            // Each frame jumps to a fresh uniform random offset. DOTween's shake fades out by
            // default.
            return k => target.rotation = k < 1 ? from * Quaternion.Euler(new Vector3(UnityEngine.Random.Range(-strength, strength), UnityEngine.Random.Range(-strength, strength), UnityEngine.Random.Range(-strength, strength))) : from;
        });

        public static Tween DORotate(this Transform target, Vector3 endValue, float duration) => new Tween(duration, () =>
        {
            Quaternion from = target.rotation;
            return k => target.rotation = Quaternion.Slerp(from, Quaternion.Euler(endValue), k);
        });

        public static Tween DOFieldOfView(this Camera target, float endValue, float duration) => new Tween(duration, () =>
        {
            float from = target.fieldOfView;
            return k => target.fieldOfView = from + (endValue - from) * k;
        });
    }
}
