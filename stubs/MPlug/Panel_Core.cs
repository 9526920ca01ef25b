// Stands in for MPlug's Panel_Core: the behaviour at the root of a panel prefab, holding its Panel.
using UnityEngine;
using MPlug.HuaKe;

namespace MPlug
{
    public class Panel_Core : MonoBehaviour
    {
        public Panel panel { get; private set; }

        protected virtual void Awake()
        {
            panel = new Panel(gameObject);
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
