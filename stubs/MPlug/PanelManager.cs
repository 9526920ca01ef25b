// Stands in for MPlug's PanelManager: shows a new instance of a panel prefab from Resources each time.
using UnityEngine;

namespace MPlug
{
    public static class PanelManager
    {
        /// <summary>
        /// A new, active instance of the panel named; its panel reports opening (Start, then End).
        /// </summary>
        public static void Show(string name)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>(name));
            go.SetActive(true);
            Panel_Core core = go.GetComponent<Panel_Core>();
            if (core != null)
            {
                core.panel.onOpen.Invoke(State.Start);
                core.panel.onOpen.Invoke(State.End);
            }
        }
    }
}
