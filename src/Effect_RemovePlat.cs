/*
 * Plays a pooled expanding-ring effect when a plat is removed. Trigger resets scale and
 * transparency and decides whether the perfect overlay is shown. Each Update then widens the
 * object on X and Z while fading the common renderer, and fades the perfect overlay once the ring
 * has grown enough. When the run ends, the object is handed back through Remove. Both speeds are
 * read from ValueManager in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MPlug;
using DG.Tweening;

public class Effect_RemovePlat : MonoBehaviour
{
    [SerializeField]
    private MeshRenderer m_PerfectRenderer;

    [SerializeField]
    private MeshRenderer m_CommonRenderer;

    private float m_AlphaSpeed;

    private float m_ScaleSpeed;

    private bool m_StartRemovePerfect;
    /// <summary>
    /// Set by Trigger and cleared when the effect finishes; Update does nothing while it is false.
    /// </summary>
    private bool m_Run;
    private float m_Alpha;
    private float m_PerfectAlpha;
    private float m_Scale;
    private bool m_IsPerfect;
    private Transform m_Trans;


    void Start()
    {
        m_ScaleSpeed = ValueManager.Instance.removeEffectScaleSpeed;
        m_AlphaSpeed = ValueManager.Instance.removeEffectAlphaSpeed;
    }

    private void Test()
    {
        this.Trigger(Random.Range(0,1) < 0.5f, Color.red);
    }

    public void Trigger(bool isPerfect, Color color)
    {
        m_Run = true;
        m_Scale = 1;
        // The transform is cached only here, so Update relies on Trigger having run before m_Run
        // becomes true.
        if (m_Trans == null)
        {
            m_Trans = transform;
        }
        m_Trans.localScale = new Vector3(m_Scale, 1, m_Scale);
        m_CommonRenderer.material.color = color;
        // The common ring starts at 0.7 in the shader's _Transparency property and drops by
        // m_AlphaSpeed per second, clamped to 0..1.
        m_Alpha = 0.7f;
        m_CommonRenderer.material.SetFloat("_Transparency", m_Alpha);
        m_StartRemovePerfect = false;
        m_PerfectAlpha = 1;
        m_IsPerfect = isPerfect;
        m_PerfectRenderer.gameObject.SetActive(m_IsPerfect);
        if (m_IsPerfect)
        {
            m_PerfectRenderer.material.SetFloat("_Transparency", m_PerfectAlpha);
        }

    }

    void Update()
    {
        if (!m_Run)
        {
            return;
        }
        m_Scale += Time.deltaTime * m_ScaleSpeed;
        m_Trans.localScale = new Vector3(m_Scale, 1, m_Scale);
        // The perfect overlay starts fading only after the scale reaches 1.8, and then fades 1.5
        // times as fast as the common ring.
        if (m_IsPerfect && !m_StartRemovePerfect && m_Scale >= 1.8f)
        {
            m_StartRemovePerfect = true;
        }
        if (m_StartRemovePerfect)
        {
            m_PerfectAlpha -= Time.deltaTime * 1.5f * m_AlphaSpeed;
            m_PerfectAlpha = Mathf.Clamp01(m_PerfectAlpha);
            m_PerfectRenderer.material.SetFloat("_Transparency", m_PerfectAlpha);
        }
        m_Alpha -= Time.deltaTime * m_AlphaSpeed;
        m_Alpha = Mathf.Clamp01(m_Alpha);
        m_CommonRenderer.material.SetFloat("_Transparency", m_Alpha);
        // A plain effect ends at scale 2. A perfect one ends when its overlay reaches 0: with both
        // speeds at 1, that is about 0.67 s after scale 1.8, near scale 2.47.
        if ((!m_IsPerfect && m_Scale >= 2) || (m_IsPerfect && m_PerfectAlpha <= 0))
        {
            m_Run = false;
            Remove();
        }
    }

    


    public void Remove()
    {
        // Hands the object to Pool.Remove; Trigger resets every field it uses, so a reused object
        // starts fresh.
        Pool.Remove(gameObject);
    }
}
