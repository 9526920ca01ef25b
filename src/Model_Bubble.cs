/*
 * Floats a UI element upward at m_Speed per unscaled second, so it keeps moving regardless of
 * timeScale. Once its anchored y reaches m_YMax, it restarts at m_YMin with a random x and z from
 * the serialized ranges. Init must run before Update, because it caches the RectTransform that
 * Update reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Model_Bubble : MonoBehaviour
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

    public void Init()
    {
        if (m_Cloud == null)
        {
            m_Cloud = this.transform as RectTransform;
        }

        UpdateStartPosition(Random.Range(m_XMin, m_XMax));

    }

    private void UpdateStartPosition( float startX)
    {
        m_Cloud.localPosition = new Vector3(startX, m_YMin, Random.Range(m_ZMin, m_ZMax));
    }

    private void Update()
    {
        m_Cloud.anchoredPosition = new Vector2(m_Cloud.anchoredPosition.x, m_Cloud.anchoredPosition.y + m_Speed * Time.unscaledDeltaTime);
        if (m_Cloud.anchoredPosition.y >= m_YMax)
        {
            UpdateStartPosition(Random.Range(m_XMin, m_XMax));
        }
    }
}
