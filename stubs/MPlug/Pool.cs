// Stands in for MPlug's Pool: instances of the prefabs in Resources, kept inactive after Remove for the next Spawn of the same name.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace MPlug
{
    public static class Pool
    {
        private static readonly Dictionary<string, List<GameObject>> m_Kept = new Dictionary<string, List<GameObject>>();
        // The name each instance was spawned under.
        private static readonly ConditionalWeakTable<GameObject, string> m_Names = new ConditionalWeakTable<GameObject, string>();

        public static GameObject Spawn(string name)
        {
            List<GameObject> kept;
            if (m_Kept.TryGetValue(name, out kept))
            {
                // Kept instances destroyed since (by a scene load) are skipped.
                kept.RemoveAll(go => go == null);
                if (kept.Count > 0)
                {
                    GameObject reused = kept[kept.Count - 1];
                    kept.RemoveAt(kept.Count - 1);
                    reused.SetActive(true);
                    return reused;
                }
            }
            GameObject created = Object.Instantiate(Resources.Load<GameObject>(name));
            m_Names.AddOrUpdate(created, name);
            created.SetActive(true);
            return created;
        }

        /// <summary>
        /// Deactivates the instance; one spawned here is kept for the next Spawn of its name (a second Remove keeps it once).
        /// </summary>
        public static void Remove(GameObject go)
        {
            go.SetActive(false);
            string name;
            if (!m_Names.TryGetValue(go, out name))
            {
                return;
            }
            List<GameObject> kept;
            if (!m_Kept.TryGetValue(name, out kept))
            {
                kept = new List<GameObject>();
                m_Kept.Add(name, kept);
            }
            if (!kept.Exists(k => ReferenceEquals(k, go)))
            {
                kept.Add(go);
            }
        }
    }
}
