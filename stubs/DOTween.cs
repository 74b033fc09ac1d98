// Stand-in for DOTween (DG.Tweening), which can't be had here: DOMove with From, the out-bounce ease
// and OnComplete, advanced on the stand-in engine's frames by a script of its own.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        OutBounce
    }

    public static class TweenExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) => TweenRunner.Run(new Tweener(target, endValue, duration));
    }

    public class Tweener(Transform target, Vector3 endValue, float duration)
    {
        private Vector3 startValue = target.position;
        private float elapsed;
        private bool outBounce;
        private Action onComplete;

        public Tweener From()
        {
            (startValue, endValue) = (endValue, startValue);
            target.position = startValue;
            return this;
        }

        public Tweener SetEase(Ease ease)
        {
            outBounce = ease == Ease.OutBounce;
            return this;
        }

        public Tweener OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        internal bool Advance(float deltaTime)
        {
            float t = Math.Min((elapsed += deltaTime) / duration, 1f);
            target.position = startValue + (endValue - startValue) * (outBounce ? OutBounce(t) : t);
            if (t == 1f)
                onComplete?.Invoke();
            return t == 1f;
        }

        private static float OutBounce(float t)
        {
            if (t < 1f / 2.75f)
                return 7.5625f * t * t;
            if (t < 2f / 2.75f)
                return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            if (t < 2.5f / 2.75f)
                return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        private static readonly List<Tweener> running = new List<Tweener>();
        private static TweenRunner instance;

        internal static Tweener Run(Tweener tween)
        {
            instance ??= new GameObject("[DOTween]").AddComponent<TweenRunner>();
            running.Add(tween);
            return tween;
        }

        private void Update()
        {
            foreach (Tweener tween in running.ToArray())
            {
                if (tween.Advance(Time.deltaTime))
                    running.Remove(tween);
            }
        }
    }
}
