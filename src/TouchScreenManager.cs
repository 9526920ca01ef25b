/*
 * Turns presses of mouse button 0 into touch-down, horizontal-move and touch-up UnityEvents,
 * reached through a static instance that survives scene loads. A press that starts over anything
 * the current EventSystem raycasts to is ignored until release, so none of its events fire. Each
 * frame the down and move checks run before the release check. Move events carry the change in
 * screen x since the last reported position.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Sirenix.OdinInspector;

public class TouchScreenManager : MonoBehaviour {
    public class TouchDownEvent : UnityEvent { }

    public class TouchMoveEvent : UnityEvent<float> { }

    public class TouchUpEvent : UnityEvent { }

    private PointerEventData m_EventDataCurrentPosition;
    private List<RaycastResult> m_RaycastResults;

    private bool m_IsOnTouch;
    private bool m_IsOnTouchOnUI;
    private float m_LastPoint;
    private float m_Point;
    private float m_Offset;

    public static TouchScreenManager instance;

    [Title("响应事件")]
    [SerializeField]
    private TouchDownEvent m_TouchDown = new TouchDownEvent();
    [SerializeField]
    private TouchMoveEvent m_TouchMove = new TouchMoveEvent();
    [SerializeField]
    private TouchUpEvent m_TouchUp = new TouchUpEvent();

    public TouchDownEvent onTouchDown
    {
        get { return m_TouchDown; }
        set { m_TouchDown = value; }
    }

    public TouchMoveEvent onTouchMove
    {
        get { return m_TouchMove; }
        set { m_TouchMove = value; }
    }

    public TouchUpEvent onTouchUp
    {
        get { return m_TouchUp; }
        set { m_TouchUp = value; }
    }

    private void OnDestroy()
    {
        if (m_TouchUp != null)
            m_TouchUp.RemoveAllListeners();
        if (m_TouchMove != null)
            m_TouchMove.RemoveAllListeners();
        if (m_TouchDown != null)
            m_TouchDown.RemoveAllListeners();
    }
    private void Awake()
    {
        instance = this;
        m_IsOnTouch = false;
        m_IsOnTouchOnUI = false;
        m_EventDataCurrentPosition = new PointerEventData(EventSystem.current);
        DontDestroyOnLoad(this);
    }

    private void Update()
    {
        UpdateTouchDown();
        UpdateTouchUp();
    }

    private void TouchDown()
    {
        BaiduAds.dlVideoAd.Hide();
        // Resets the reference point so the first move delta is measured from where the press
        // began. The CheckMove call in the same frame then sees no change and fires nothing.
        m_LastPoint = m_Point;
        onTouchDown.Invoke();
    }

    private void CheckMove()
    {
        // Skips frames with no horizontal change, so listeners never receive a zero offset.
        if (Mathf.Abs(m_Point - m_LastPoint) <= 0)
            return;
        m_Offset = m_Point - m_LastPoint;
        onTouchMove.Invoke(m_Offset);
        m_LastPoint = m_Point;
    }

    private void UpdateTouchDown()
    {
        if (Input.GetMouseButton(0))
        {
            m_Point = Input.mousePosition.x;
            if (!m_IsOnTouch)
            {
                m_IsOnTouch = true;
                // The over-UI result is taken once at press time and held for the whole press.
                m_IsOnTouchOnUI = isPointerOverUI(Input.mousePosition);
                if (!m_IsOnTouchOnUI)
                    TouchDown();
            }
            if (m_IsOnTouch && !m_IsOnTouchOnUI)
                CheckMove();
        }
    }

    private void UpdateTouchUp()
    {
        if (!Input.GetMouseButton(0) && m_IsOnTouch)
        {
            if (!m_IsOnTouchOnUI)        
                onTouchUp.Invoke();
            m_IsOnTouch = false;
            m_IsOnTouchOnUI = false;
        }
    }

	public bool isPointerOverUI(Vector3 point)
	{
		m_EventDataCurrentPosition.position = point;
		// Counts hits from every raycaster the current EventSystem has, not only UI graphics.
		m_RaycastResults = new List<RaycastResult>();
		EventSystem.current.RaycastAll(m_EventDataCurrentPosition, m_RaycastResults);
		return m_RaycastResults.Count > 0;
	}
}
