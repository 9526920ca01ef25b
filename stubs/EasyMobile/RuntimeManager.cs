// Stands in for Easy Mobile's RuntimeManager: initialising only sets a flag and reports a line.
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile
{
    public static class RuntimeManager
    {
        private static bool m_IsInitialized;

        /// <summary>
        /// Every line reported by the Easy Mobile stand-in, in order.
        /// </summary>
        public static readonly List<string> calls = new List<string>();

        public static bool IsInitialized()
        {
            return m_IsInitialized;
        }

        public static void Init()
        {
            m_IsInitialized = true;
            calls.Add("EasyMobile.RuntimeManager.Init()");
            Debug.Log("EasyMobile.RuntimeManager.Init()");
        }
    }
}
