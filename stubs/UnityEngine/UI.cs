// Stands in for the Unity engine's UI (UnityEngine.UI) and its event system (UnityEngine.EventSystems):
// graphics only keep their state; the event system hits the active selectables under a screen point.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    /// <summary>A control that takes pointer presses; its screen rectangle is its RectTransform's.</summary>
    public class Selectable : MonoBehaviour
    {
        internal bool Contains(Vector2 point)
        {
            var rt = transform as RectTransform;
            if (rt == null) return false;
            var c = rt.position;
            return new Rect(c.x - rt.sizeDelta.x / 2, c.y - rt.sizeDelta.y / 2, rt.sizeDelta.x, rt.sizeDelta.y).Contains(point);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class EventSystem : MonoBehaviour
    {
        private static EventSystem s_Current;

        public static EventSystem current
        {
            get
            {
                if (s_Current == null) s_Current = FindObjectOfType<EventSystem>();
                return s_Current;
            }
        }

        private void OnEnable() { s_Current = this; }

        /// <summary>
        /// Unity's RaycastAll first clears the list, then casts through the scene's raycasters onto
        /// graphics and sorts the hits front to back. This stub does neither: it appends one result
        /// for each enabled Selectable on an active object whose RectTransform rectangle, centred
        /// on its position, holds the point, in scene order.
        /// </summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            foreach (var go in Scene.Live())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var s in go.GetComponents<UI.Selectable>())
                {
                    if (s.enabled && s.Contains(eventData.position)) raycastResults.Add(new RaycastResult { gameObject = go });
                }
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_Calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_Calls.Add(call); }
        public void RemoveListener(UnityAction call) { m_Calls.Remove(call); }
        public void RemoveAllListeners() { m_Calls.Clear(); }
        public void Invoke() { foreach (var c in m_Calls.ToArray()) c(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }
        public void RemoveAllListeners() { m_Calls.Clear(); }
        public void Invoke(T0 arg0) { foreach (var c in m_Calls.ToArray()) c(arg0); }
    }
}
