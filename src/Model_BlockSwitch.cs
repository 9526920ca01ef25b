/*
 * Block that rises from m_HidePosition to m_ShowPosition and then shows its parts, and sinks back
 * before removing itself. Show resets each part with Init first and shows the parts only after the
 * half-second rise ends. Hide runs the inherited callback, if one is set, before Remove.
 */
using DG.Tweening;
using MPlug;
using UnityEngine;

public class Model_BlockSwitch : Model_Block
{
    [SerializeField]
    private float m_HidePosition = -0.15f;
    [SerializeField]
    private float m_ShowPosition;

    [SerializeField]
    private Model_BlockPart[] m_Parts;

    public override void Show()
    {
        isTrigger = false;
        transform.localPosition = new Vector3(0f, m_HidePosition, 0f);
        for (int i = m_Parts.Length - 1; i >= 0; i--)
        {
            m_Parts[i].Init();
        }

        // SetUpdate(true) runs the tween on unscaled time, so it plays even while Time.timeScale
        // is 0.
        transform.DOLocalMoveY(m_ShowPosition, 0.5f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(delegate ()
        {
            if (m_Parts == null)
                return;
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                m_Parts[i].Show();
            }
        });
    }

    public override void Hide()
    {
        transform.DOLocalMoveY(m_HidePosition, 0.5f).SetEase(Ease.InCirc).SetUpdate(true).OnComplete(delegate ()
        {
            if (callback != null)
            {
                callback();
            }
            Remove();
        });
    }
}
