// Stands in for MEC (More Effective Coroutines): coroutines of IEnumerator<float> on an own scaled-time clock, advanced from the engine stand-in's loop.
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    public static class Timing
    {
        private class Routine
        {
            public IEnumerator<float> body;
            public float resumeAt;
            public float lastStepAt;
            public bool isDone;
        }

        private static readonly List<Routine> m_Routines = new List<Routine>();
        // Scaled seconds since first use, moved on by Time.deltaTime once per frame.
        private static float m_Now;
        private static float m_LastFrameAt;

        static Timing()
        {
            m_LastFrameAt = Time.realtimeSinceStartup;
            PlayerLoop.onFrame += Update;
        }

        /// <summary>
        /// Runs the first step at once; each yielded value is the moment (on this clock) to go on.
        /// </summary>
        public static void RunCoroutine(IEnumerator<float> coroutine)
        {
            Routine routine = new Routine();
            routine.body = coroutine;
            m_Routines.Add(routine);
            Step(routine);
        }

        public static float WaitForSeconds(float waitTime)
        {
            return Now() + waitTime;
        }

        private static float Now()
        {
            // The clock moves at the first use in a frame, so code in Update already sees this frame's time.
            if (Time.realtimeSinceStartup != m_LastFrameAt)
            {
                m_LastFrameAt = Time.realtimeSinceStartup;
                m_Now += Time.deltaTime;
            }
            return m_Now;
        }

        private static void Update()
        {
            float now = Now();
            Routine[] routines = m_Routines.ToArray();
            for (int i = 0; i < routines.Length; i++)
            {
                Routine routine = routines[i];
                // A routine goes on at most once a frame, never in the frame it last ran; a hair short of the moment (float sums of frame times) counts as due.
                if (!routine.isDone && routine.resumeAt <= now + 0.0001f && routine.lastStepAt != m_LastFrameAt)
                {
                    Step(routine);
                }
            }
            m_Routines.RemoveAll(routine => routine.isDone);
        }

        private static void Step(Routine routine)
        {
            Now();
            routine.lastStepAt = m_LastFrameAt;
            routine.isDone = true;
            if (routine.body.MoveNext())
            {
                routine.resumeAt = routine.body.Current;
                routine.isDone = false;
            }
        }
    }
}
