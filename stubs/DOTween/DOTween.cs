/*
 * Stand-in for DOTween (DG.Tweening): a small working replacement of the members the scripts call.
 * DOMoveY moves a transform's y to its end value as the frames run, on scaled time or, after
 * SetUpdate(true), on unscaled time, shaped by its ease. A tween on a null target does nothing,
 * as DOTween's safe mode does.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad,
        InBack
    }

    public class Tweener
    {
        const float overshoot = 1.70158f;
        static readonly List<Tweener> running = new List<Tweener>();
        readonly Transform target;
        readonly float end, duration;
        float start, elapsed;
        bool begun, unscaled;
        Ease ease = Ease.OutQuad;

        static Tweener() => EngineHost.lateUpdate += () =>
        {
            foreach (var tween in running.ToArray()) tween.Advance();
        };

        internal Tweener(Transform target, float end, float duration)
        {
            this.target = target;
            this.end = end;
            this.duration = duration;
            if (target != null) running.Add(this);
        }

        public Tweener SetUpdate(bool isIndependentUpdate)
        {
            unscaled = isIndependentUpdate;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        void Advance()
        {
            if (!begun) start = target.position.y;
            begun = true;
            elapsed = System.Math.Min(duration, elapsed + (unscaled ? Time.unscaledDeltaTime : Time.deltaTime));
            float t = elapsed / duration;
            float f = ease == Ease.InBack ? t * t * ((overshoot + 1) * t - overshoot) : -t * (t - 2);
            var p = target.position;
            target.position = new Vector3(p.x, start + (end - start) * f, p.z);
            if (elapsed >= duration) running.Remove(this);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            new Tweener(target, endValue, duration);
    }
}
