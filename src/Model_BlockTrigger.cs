/*
 * Block part that grows along Z when shown and shrinks when triggered. Init flattens Z to 0, Show
 * reactivates the part and scales Z to m_StartSize.z in 0.2 s, and Trigger shrinks it, deactivates
 * it and then tells its owning block to hide.
 */
using DG.Tweening;
using MPlug;
using UnityEngine;

public class Model_BlockTrigger : Model_BlockPart
{
    [SerializeField]
    private Vector3 m_StartSize = new Vector3(0.7f, 0.7f, 3f);

    public override void Init()
    {
        transform.localScale = new Vector3(m_StartSize.x, m_StartSize.y, 0f);
    }

    public override void Show()
    {
        gameObject.SetActive(true);
        transform.DOScaleZ(m_StartSize.z, 0.2f).SetEase(Ease.OutCirc).SetUpdate(true);
    }

    public override void Trigger()
    {
        transform.DOScaleZ(0f, 0.2f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(delegate()
        {
            gameObject.SetActive(false);
            block.Hide();
         });
    }
}
