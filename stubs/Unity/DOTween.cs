// Stand-in for the DOTween package (DG.Tweening): tweens that advance with the stand-in's frame
// loop, with only the members TorreVik calls. Not DOTween's code.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo }

    public enum ShakeRandomnessMode { Full, Harmonic }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool unscaled;
        internal TweenCallback onComplete;
        internal Action begin;
        internal Action<float> apply;
        internal bool eased = true;
        float waited;
        float elapsed;
        bool begun;

        /// <summary>One frame of the tween; true once it has ended on its target value.</summary>
        internal bool Advance(float dt)
        {
            if (target == null) return true;
            if (!begun)
            {
                waited += dt;
                if (waited < delay) return false;
                begun = true;
                begin();
                dt = 0;
            }
            elapsed += dt;
            int loop = duration <= 0 ? loops : (int)(elapsed / duration);
            if (loop >= loops)
            {
                apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
                return true;
            }
            float t = (elapsed - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1 - t;
            apply(eased ? t * (2 - t) : t);
            return false;
        }
    }

    public class Tweener : Tween
    {
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(UnityEngine.Object target, float duration, Action begin, Action<float> apply, bool eased = true)
        {
            var t = new Tweener { target = target, duration = duration, begin = begin, apply = apply, eased = eased };
            tweens.Add(t);
            return t;
        }

        internal static void Step()
        {
            foreach (Tween t in tweens.ToArray())
            {
                bool ended = false;
                Engine.Guard(() => ended = t.Advance(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime));
                if (!ended) continue;
                tweens.Remove(t);
                if (t.onComplete != null && t.target != null) Engine.Guard(() => t.onComplete());
            }
        }

        internal static void KillAll() => tweens.Clear();
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }

        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }

        /// <summary>True makes the tween run on unscaled time, so it goes on while Time.timeScale is 0.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = default;
            return DOTween.Add(target, duration, () => start = target.position, t => target.position = Vector3.LerpUnclamped(start, endValue, t));
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Vector3 start = default;
            return DOTween.Add(target, duration, () => start = target.position,
                t => target.position = new Vector3(target.position.x, start.y + (endValue - start.y) * t, target.position.z));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = default;
            return DOTween.Add(target, duration, () => start = target.localScale, t => target.localScale = Vector3.LerpUnclamped(start, endValue, t));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        // Punches and shakes swing around the start value, fading out, and end back on it.
        static float Swing(float t, int vibrato) => Mathf.Sin(t * Math.Max(1, vibrato) * Mathf.PI) * (1 - t);

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, bool snapping = false)
        {
            Vector3 start = default;
            return DOTween.Add(target, duration, () => start = target.localPosition, t => target.localPosition = start + punch * Swing(t, vibrato), false);
        }

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Vector3 start = default;
            return DOTween.Add(target, duration, () => start = target.localScale, t => target.localScale = start + punch * Swing(t, vibrato), false);
        }

        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90,
            bool fadeOut = true, ShakeRandomnessMode randomnessMode = ShakeRandomnessMode.Full)
        {
            Vector3 start = default;
            float sign = randomnessMode == ShakeRandomnessMode.Harmonic ? 1 : (UnityEngine.Random.Range(0, 2) * 2 - 1);
            return DOTween.Add(target, duration, () => start = target.localScale,
                t => target.localScale = start + strength * (sign * Swing(t, vibrato * 2)), false);
        }
    }
}
