/*
 * Defines two identical scrolling layers, each a singleton set in Awake. They move only when
 * MovePosition is called, which the ball's CommonPass does for both on every plat break. Each call
 * adds three times m_Speed to the anchored y. Once y reaches m_YMax, the layer restarts at m_YMin
 * with a random x and z. Init caches the RectTransform and must run before MovePosition.
 */
using UnityEngine;
using UnityEngine.UI;

public class Model_Tree : MonoBehaviour
{
    [SerializeField]
    private float m_ZMin;
    [SerializeField]
    private float m_ZMax;

    [SerializeField]
    private float m_XMin;
    [SerializeField]
    private float m_XMax;
    [SerializeField]
    private float m_YMin;
    [SerializeField]
    private float m_YMax;
    [SerializeField]
    private float m_Speed = 15f;
    private RectTransform m_Cloud;

    public static Model_Tree Instance;
    public void Init()
    {
        if (m_Cloud == null)
        {
            m_Cloud = this.transform as RectTransform;
        }

        UpdateStartPosition(Random.Range(m_XMin, m_XMax));

    }
    void Awake()
    {
        Instance = this;
    }

    private void UpdateStartPosition( float startX)
    {
        m_Cloud.localPosition = new Vector3(startX, m_YMin, Random.Range(m_ZMin, m_ZMax));
    }

    public void MovePosition()
    {
        // With m_Speed 15, each pass moves 45. Starting from 0 with m_YMax 100, the steps are 45,
        // 90, then 135, which triggers the reset.
        m_Cloud.anchoredPosition = new Vector2(m_Cloud.anchoredPosition.x, m_Cloud.anchoredPosition.y + m_Speed *3);
        if (m_Cloud.anchoredPosition.y >= m_YMax)
        {
            UpdateStartPosition(Random.Range(m_XMin, m_XMax));
        }
    }
}


public class Model_TreeOne : MonoBehaviour
{
    [SerializeField]
    private float m_ZMin;
    [SerializeField]
    private float m_ZMax;

    [SerializeField]
    private float m_XMin;
    [SerializeField]
    private float m_XMax;
    [SerializeField]
    private float m_YMin;
    [SerializeField]
    private float m_YMax;
    [SerializeField]
    private float m_Speed = 15f;
    private RectTransform m_Cloud;

    public static Model_TreeOne Instance;
    public void Init()
    {
        if (m_Cloud == null)
        {
            m_Cloud = this.transform as RectTransform;
        }

        UpdateStartPosition(Random.Range(m_XMin, m_XMax));

    }
    void Awake()
    {
        Instance = this;
    }

    private void UpdateStartPosition( float startX)
    {
        m_Cloud.localPosition = new Vector3(startX, m_YMin, Random.Range(m_ZMin, m_ZMax));
    }

    public void MovePosition()
    {
        // This follows the same step and reset rule as Model_Tree, using this layer's own
        // serialized ranges.
        m_Cloud.anchoredPosition = new Vector2(m_Cloud.anchoredPosition.x, m_Cloud.anchoredPosition.y + m_Speed *3);
        if (m_Cloud.anchoredPosition.y >= m_YMax)
        {
            UpdateStartPosition(Random.Range(m_XMin, m_XMax));
        }
    }
}
