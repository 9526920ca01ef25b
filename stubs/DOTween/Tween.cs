// Stands in for DOTween's Tween and Tweener: a running tween, advanced once a frame from the engine stand-in's loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        private static readonly List<Tween> m_Running = new List<Tween>();

        internal Ease m_Ease = Ease.OutQuad;
        internal bool m_IsIndependentUpdate;
        internal TweenCallback m_OnComplete;
        private readonly UnityEngine.Object m_Target;
        private readonly float m_Duration;
        private readonly Action<float> m_Apply;
        // The frame a tween is made in has already passed: it first moves on the next frame.
        private readonly float m_CreatedAt;
        private float m_Elapsed;
        private bool m_IsActive = true;

        static Tween()
        {
            PlayerLoop.onFrame += UpdateAll;
        }

        internal Tween(UnityEngine.Object target, float duration, Action<float> apply)
        {
            m_Target = target;
            m_Duration = duration;
            m_Apply = apply;
            m_CreatedAt = Time.realtimeSinceStartup;
            m_Running.Add(this);
        }

        /// <summary>
        /// Stops the tween where it is; OnComplete is not called.
        /// </summary>
        public void Kill()
        {
            m_IsActive = false;
        }

        private static void UpdateAll()
        {
            // Tweens made by a callback during this pass wait for the next frame.
            Tween[] running = m_Running.ToArray();
            for (int i = 0; i < running.Length; i++)
            {
                running[i].Step();
            }
            m_Running.RemoveAll(tween => !tween.m_IsActive);
        }

        private void Step()
        {
            if (!m_IsActive || m_CreatedAt == Time.realtimeSinceStartup)
            {
                return;
            }
            // A destroyed target drops the tween silently.
            if (m_Target == null)
            {
                m_IsActive = false;
                return;
            }
            m_Elapsed += m_IsIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
            // A hair short of the duration (float sums of frame times) counts as done.
            float t = m_Elapsed >= m_Duration - 0.0001f ? 1f : m_Elapsed / m_Duration;
            m_Apply(Evaluate(m_Ease, t));
            if (t >= 1f)
            {
                m_IsActive = false;
                if (m_OnComplete != null)
                {
                    m_OnComplete();
                }
            }
        }

        private static float Evaluate(Ease ease, float t)
        {
            float u = 1f - t;
            switch (ease)
            {
                case Ease.InCirc:
                    return 1f - MathF.Sqrt(1f - t * t);
                case Ease.OutCirc:
                    return MathF.Sqrt(1f - u * u);
                case Ease.OutCubic:
                    return 1f - u * u * u;
                case Ease.OutQuart:
                    return 1f - u * u * u * u;
                case Ease.OutBack:
                    const float overshoot = 1.70158f;
                    return 1f - u * u * ((overshoot + 1f) * u - overshoot);
                default:
                    return 1f - u * u;
            }
        }
    }

    public sealed class Tweener : Tween
    {
        internal Tweener(UnityEngine.Object target, float duration, Action<float> apply) : base(target, duration, apply)
        {
        }
    }
}
