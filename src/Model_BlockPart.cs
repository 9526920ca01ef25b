/*
 * Base for child pieces of a block, each holding a reference to its owning block.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public abstract class Model_BlockPart : MonoBehaviour
{
    public Model_Block block;

    public virtual void Show()
    {

    }

    public virtual void Init()
    {

    }

    public virtual void Trigger()
    {

    }
}
