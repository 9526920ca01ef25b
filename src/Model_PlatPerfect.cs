/*
 * A perfect-landing marker that takes its size from ValueManager and keeps its inner mesh pulsing
 * between a minimum and a maximum scale.
 */
using UnityEngine;

public class Model_PlatPerfect : Model_PlatPart {
    [SerializeField] private MeshRenderer m_MeshRenderer;
    [SerializeField] private float m_Speed=1;
    [SerializeField] private float m_ScaleZ = 0.1f;
    private float m_ScaleMax=0.7f;
    private float m_ScaleMin=0.49f;
    private float m_Scale;
    private Transform m_Trans;
    private bool m_isGrow;
    private void Start()
    {
        Init();
    }

    public bool hide {
        set
        {
            m_MeshRenderer.gameObject.SetActive(!value);
            gameObject.SetActive(!value);
        }
    }
    /// <summary>
    /// Scales the marker to perfectScale on x and y and restarts the pulse at the minimum, growing.
    /// </summary>
    public void Init()
    {
        float perfectScale = ValueManager.Instance.perfectScale;
        transform.localScale = new Vector3(perfectScale, perfectScale,1f);

        Property_MinMax minMax = ValueManager.Instance.perfectScaleActionMinMaxValue;
        m_ScaleMin = minMax.min;
        m_ScaleMax = minMax.max;
        m_Scale = m_ScaleMin;
        m_Trans = m_MeshRenderer.transform;
        m_Trans.localScale = new Vector3(m_Scale, m_Scale, m_ScaleZ);
        m_isGrow = true;
    }

    private void Update()
    {
        // The scale moves by m_Speed per unscaled second, is clamped to the range and turns round
        // at either end. With a range of 0.49 to 0.7 and speed 1, one pulse takes about 0.42
        // seconds.
        m_Scale += Time.unscaledDeltaTime * (m_isGrow ? 1 : -1) * m_Speed;
        m_Scale = Mathf.Clamp(m_Scale, m_ScaleMin, m_ScaleMax);
        m_Trans.localScale = new Vector3(m_Scale, m_Scale, m_ScaleZ);
        if (m_isGrow && m_Scale>= m_ScaleMax)
        {
            m_isGrow = false;
        }else if(!m_isGrow && m_Scale <= m_ScaleMin)
        {
            m_isGrow = true;
        }
    }
}
