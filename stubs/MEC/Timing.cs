// Stands in for MEC (More Effective Coroutines): coroutines of IEnumerator<float> on scaled time (Time.time), advanced from the engine stand-in's loop.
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

        static Timing()
        {
            PlayerLoop.onFrame += Update;
        }

        /// <summary>
        /// Runs the first step at once; each yielded value is the moment (in Time.time) to go on.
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
            return Time.time + waitTime;
        }

        private static void Update()
        {
            float now = Time.time;
            Routine[] routines = m_Routines.ToArray();
            for (int i = 0; i < routines.Length; i++)
            {
                Routine routine = routines[i];
                // A routine goes on at most once a frame, never in the frame it last ran; a hair short of the moment (float sums of frame times) counts as due.
                if (!routine.isDone && routine.resumeAt <= now + 0.0001f && routine.lastStepAt != Time.realtimeSinceStartup)
                {
                    Step(routine);
                }
            }
            m_Routines.RemoveAll(routine => routine.isDone);
        }

        private static void Step(Routine routine)
        {
            routine.lastStepAt = Time.realtimeSinceStartup;
            routine.isDone = true;
            if (routine.body.MoveNext())
            {
                routine.resumeAt = routine.body.Current;
                routine.isDone = false;
            }
        }
    }
}
