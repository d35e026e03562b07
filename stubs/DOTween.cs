// Stand-in for DOTween (DG.Tweening): Transform.DOMove with SetEase and OnComplete, the only parts
// the scripts use. Tweens advance once per engine frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InSine }

    public delegate void TweenCallback();

    public class Tweener
    {
        internal Transform target;
        internal Vector3 from;
        internal Vector3 to;
        internal float duration;
        internal float elapsed;
        /// <summary>
        /// New tweens ease Linear by default in this stub, unlike DOTween, whose default ease is
        /// OutQuad; only Linear and InSine exist here.
        /// </summary>
        internal Ease ease = Ease.Linear;
        internal TweenCallback onComplete;

        public Tweener SetEase(Ease value)
        {
            ease = value;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>Moves the target; true when the tween has finished.</summary>
        internal bool Advance(float seconds)
        {
            if (!target) return true;
            elapsed += seconds;
            float t = duration <= 0 ? 1 : Math.Min(1f, elapsed / duration);
            float eased = ease == Ease.InSine ? 1f - (float)Math.Cos(t * Math.PI / 2) : t;
            target.position = from + (to - from) * eased;
            return t >= 1f;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Tweener tween = new Tweener { target = target, from = target.position, to = endValue, duration = duration };
            TweenRunner.tweens.Add(tween);
            return tween;
        }
    }

    internal static class TweenRunner
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Update(float seconds)
        {
            foreach (Tweener tween in tweens.ToList())
            {
                if (!tween.Advance(seconds)) continue;
                tweens.Remove(tween);
                if (tween.onComplete != null && tween.target)
                {
                    try { tween.onComplete(); }
                    catch (Exception e) { UnityEngine.Debug.LogException(e); }
                }
            }
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }
}
