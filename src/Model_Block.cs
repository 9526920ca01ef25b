/*
 * Base for pooled obstacle blocks: subclasses override Show, Hide and OnUpdate, and Update stops
 * calling OnUpdate once G.isGameOver is set.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public abstract class Model_Block : MonoBehaviour
{
    [HideInInspector]
    public bool isTrigger;
    [HideInInspector]
    public Model_Plat plat;

    [HideInInspector]
    public UnityAction callback;

    public virtual Color color
    {
        set
        {
        }
    }

    public virtual void Show()
    {
    }

    public virtual void Hide()
    {
    }

    /// <summary>
    /// Hands the object back to the pool rather than destroying it.
    /// </summary>
    public virtual void Remove()
    {
        MPlug.Pool.Remove(gameObject);
    }

    public void Update()
    {
        if (G.isGameOver)
            return;
        OnUpdate();
    }

    protected virtual void OnUpdate()
    {
    }
}
