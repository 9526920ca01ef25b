// Stands in for MPlug.HuaKe's Panel: the open and close events of a shown panel, and Hide.
using UnityEngine;
using UnityEngine.Events;

namespace MPlug.HuaKe
{
    public class Panel
    {
        public UnityEvent<State> onOpen = new UnityEvent<State>();
        public UnityEvent<State> onClose = new UnityEvent<State>();
        private readonly GameObject m_GameObject;

        internal Panel(GameObject gameObject)
        {
            m_GameObject = gameObject;
        }

        /// <summary>
        /// Reports closing (Start, then End) and destroys the panel's GameObject.
        /// </summary>
        public void Hide()
        {
            onClose.Invoke(State.Start);
            onClose.Invoke(State.End);
            Object.Destroy(m_GameObject);
        }
    }
}
