/*
 * Drives a rotating stick obstacle block. Init picks one of five StickType layouts: it chooses
 * which of the six m_Parts is visible, where that part sits and how large it is, the height of
 * m_Layer, and a signed spin speed taken from ValueManager. Show and Hide then animate the parts'
 * Y scale with DOTween on unscaled time. OnUpdate spins the block about Y every frame and, for
 * oneAndMove only, bobs part 0 up and down. Init must run before OnUpdate does anything, because
 * OnUpdate checks the transform that Init caches.
 */
using DG.Tweening;
using UnityEngine;
using MPlug;
using System;

public class Model_BlockStick : Model_Block
{
    /// <summary>
    /// Layer heights chosen in Init: one uses stage 1, oneAndMove uses stage 2, and two,
    /// threeAndLow and fourAndHigh use stage 3.
    /// </summary>
    [SerializeField]
    private float m_Stage_1_Y = 0.697f;
    [SerializeField]
    private float m_Stage_2_Y = 0.697f;
    [SerializeField]
    private float m_Stage_3_Y = 1.197f;

    [SerializeField]
    private Transform m_Layer;

    [SerializeField]
    private Transform m_Center;
    /// <summary>
    /// Init reads indices 0 to 5, so the array needs at least six entries; OnUpdate moves only
    /// entry 0.
    /// </summary>
    [SerializeField]
    private Transform[] m_Parts;
    /// <summary>
    /// Init points each system's custom simulation space at plat's transform.
    /// </summary>
    [SerializeField]
    private ParticleSystem[] m_Particles;

    /// <summary>
    /// Upper bound for part 0's bobbing in oneAndMove; m_StickYLow is used negated as the lower
    /// bound.
    /// </summary>
    [SerializeField]
    private float m_StickY = 0.5f;
    [SerializeField]
    private float m_StickYLow = 0.5f;
    private float m_MoveZ = 2f;
    private float m_MoveZSL = 2.1f;
    private float m_MoveZXD = 1.5f;
    private float m_MoveZYLY = 1.5f;
    private float m_MoveZCB = 1.5f;
    private float m_MoveZXQ = 1.5f;
    /// <summary>
    /// Current yaw in degrees, seeded by Init and advanced in OnUpdate.
    /// </summary>
    private float m_Rotate = 0f;
    private Transform m_Trans;
    /// <summary>
    /// Spin rate in degrees per second; a negative value, as threeAndLow sets, turns the block the
    /// other way.
    /// </summary>
    private float m_Speed;
    private StickType m_Type;
    /// <summary>
    /// Direction of the oneAndMove bobbing; it flips whenever a bound is reached.
    /// </summary>
    private bool m_MoveUp = false;
    private float m_MoveUpSpeed;

    /// <summary>
    /// 初始化方块类型
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="rotation">Rotation.</param>
    public void Init(StickType type, float rotation)
    {
        m_Type = type;
        // Cached once and reused; OnUpdate treats a null m_Trans as not yet initialised and skips
        // the frame.
        if (m_Trans == null)
            m_Trans = transform;
        m_Rotate = rotation;
        m_Trans.localEulerAngles = new Vector3(0f, m_Rotate, 0f);
        float y = 0f;
        switch (type)
        {
            case StickType.one:
                y = m_Stage_1_Y;
                m_Parts[0].gameObject.SetActive(false);
                m_Parts[1].gameObject.SetActive(false);

                m_Parts[3].gameObject.SetActive(false);
                m_Parts[4].gameObject.SetActive(false);
                m_Parts[5].gameObject.SetActive(false);

                // Egg mode raises the part from -0.888 to -0.453 local Y; both modes stretch its Z
                // scale to 1.35.
                if (G.isEggMode)
                {
                    m_Parts[2].localPosition = new Vector3(0f, -0.453f, 2.033f);
                }
                else
                {
                    m_Parts[2].localPosition = new Vector3(0f, -0.888f, 2.033f);
                }
                m_Parts[2].localScale = new Vector3(1f, 1f, 1.35f);
                m_Parts[2].gameObject.SetActive(true);

                m_Center.gameObject.SetActive(true);
                m_Speed = ValueManager.Instance.blockSmallStickRotateSpeed;
                break;
            case StickType.oneAndMove:
                m_Speed = ValueManager.Instance.blockOneStickRotateSpeed;
                m_MoveUp = true;
                // Bob speed is 1% of the spin speed, so a spin of 100 degrees per second bobs at 1
                // unit per second.
                m_MoveUpSpeed = 0.01f * m_Speed;
                y = m_Stage_2_Y;
                m_Center.gameObject.SetActive(false);
                // Part 0's Z is fixed at m_MoveZ here and reapplied every frame by OnUpdate, which
                // changes only its Y.
                m_Parts[0].localPosition = new Vector3(0f, 0f, m_MoveZ);
                m_Parts[0].gameObject.SetActive(true);
                m_Parts[1].gameObject.SetActive(false);
                m_Parts[2].gameObject.SetActive(false);
                m_Parts[3].gameObject.SetActive(false);
                m_Parts[4].gameObject.SetActive(false);
                m_Parts[5].gameObject.SetActive(false);
                break;
            case StickType.two:
                y = m_Stage_3_Y;
                m_Parts[0].gameObject.SetActive(false);
                m_Parts[1].gameObject.SetActive(false);
                m_Parts[2].gameObject.SetActive(false);

                m_Parts[4].gameObject.SetActive(false);
                m_Parts[5].gameObject.SetActive(false);
                m_Center.gameObject.SetActive(true);

                // Egg mode lifts part 3 to Y 0 and stretches it to Z scale 1.7 instead of 1.5.
                if (G.isEggMode)
                {
                    m_Parts[3].localPosition = new Vector3(0f, 0f, 2.033f);
                    m_Parts[3].localScale = new Vector3(1f, 1f, 1.7f);
                }
                else
                {
                    m_Parts[3].localPosition = new Vector3(0f, -0.888f, 2.033f);
                    m_Parts[3].localScale = new Vector3(1f, 1f, 1.5f);
                }

                m_Parts[3].gameObject.SetActive(true);
                m_Speed = ValueManager.Instance.blockStickRotateSpeed;
                break;
            case StickType.threeAndLow:
                y = m_Stage_3_Y;
                m_Parts[0].gameObject.SetActive(false);
                m_Parts[1].gameObject.SetActive(false);
                m_Parts[2].gameObject.SetActive(false);
                m_Center.gameObject.SetActive(true);

                m_Parts[3].gameObject.SetActive(false);
                m_Parts[4].gameObject.SetActive(true);
                m_Parts[4].localPosition = new Vector3(0f, -0.888f, 2.033f);
                m_Parts[4].localScale = new Vector3(1f, 1f, 1f);

                m_Parts[5].gameObject.SetActive(false);
                // Negated so this type spins opposite to two and fourAndHigh, which use the same
                // magnitude.
                m_Speed = -ValueManager.Instance.blockStickRotateSpeed;
                break;
            case StickType.fourAndHigh:
                y = m_Stage_3_Y;
                m_Parts[0].gameObject.SetActive(false);
                m_Parts[1].gameObject.SetActive(false);
                m_Parts[2].gameObject.SetActive(false);
                m_Center.gameObject.SetActive(true);
                m_Parts[3].gameObject.SetActive(false);
                m_Parts[4].gameObject.SetActive(false);
                m_Parts[5].gameObject.SetActive(true);
                m_Parts[5].localPosition = new Vector3(0f, -0.888f, 2.033f);
                m_Parts[5].localScale = new Vector3(1f, 1f, 1f);
                m_Speed = ValueManager.Instance.blockStickRotateSpeed;
                break;
        }

        // Assigning through the MainModule copy still changes the particle system, because Unity's
        // module structs forward to the system.
        for (int i = m_Particles.Length - 1; i >= 0; i--)
        {
            ParticleSystem.MainModule main = m_Particles[i].main;
            main.customSimulationSpace = plat.transform;
        }
        // Raises the whole layer to the height chosen for the type.
        m_Layer.localPosition = new Vector3(0f, y, 0f);
    }

    public override void Show()
    {
        // Resets the inherited isTrigger flag to false on every show.
        isTrigger = false;
        if (m_Type == StickType.oneAndMove)
        {
            // Every part starts flat in Y, with width 0.3 in egg mode and 1 otherwise, so the
            // tweens below grow it from zero.
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                if (G.isEggMode)
                {
                    m_Parts[i].localScale = new Vector3(0.3f, 0f, 0.3f);
                }
                else
                {
                    m_Parts[i].localScale = new Vector3(1f, 0f, 1f);
                }
            }

            if (G.isEggMode)
            {
                m_Parts[0].DOScaleY(0.3f, 0.5f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(delegate ()
                {
                });
            }
            else
            {
                m_Parts[0].DOScaleY(0.75f, 0.5f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(delegate ()
                {
                });
            }

            // These 0.3 second tweens start in the same call as part 0's 0.5 second tween above,
            // so part 0 has two Y scale tweens running at once.
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                m_Parts[i].DOScaleY(1.5f, 0.3f).SetEase(Ease.OutCirc).SetUpdate(true);
            }
        }
        else
        {
            // Other types only hide the centre piece; their parts keep the scale that Init left.
            m_Center.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Flattens every part over 0.1 seconds; Remove is called from each part's tween completion,
    /// once per entry in m_Parts.
    /// </summary>
    public override void Hide()
    {
        for (int i = m_Parts.Length - 1; i >= 0; i--)
        {
            m_Parts[i].DOScaleY(0f, 0.1f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(delegate()
            {
                Remove();
            });
        }
    }

    protected override void OnUpdate()
    {
        if (m_Trans == null)
        {
            return;
        }

        // Unscaled time keeps the spin going when Time.timeScale changes; for example, speed 90
        // with a 0.02 s frame adds 1.8 degrees.
        m_Rotate += m_Speed * Time.unscaledDeltaTime;
        // Only the upward wrap is applied; with a negative speed the angle keeps decreasing, which
        // localEulerAngles still takes.
        if (m_Rotate >= 360f)
            m_Rotate -= 360f;
        m_Trans.localEulerAngles = new Vector3(0f, m_Rotate, 0f);

        if (m_Type == StickType.oneAndMove)
        {
            float y = m_Parts[0].localPosition.y;
            // Moves part 0 by m_MoveUpSpeed per second in the current direction; with speed 1 and
            // both bounds 0.5, it climbs from 0 to 0.5 in 0.5 s, then falls to -0.5 in 1 s.
            y += (m_MoveUp ? 1 : -1) * m_MoveUpSpeed * Time.unscaledDeltaTime;
            // Clamps to the bound reached and reverses direction, so any overshoot within one
            // frame is discarded.
            if (m_MoveUp && y >= m_StickY)
            {
                m_MoveUp = !m_MoveUp;
                y = m_StickY;
            }
            else if (!m_MoveUp && y <= -m_StickYLow)
            {
                m_MoveUp = !m_MoveUp;
                y = -m_StickYLow;
            }
            m_Parts[0].localPosition = new Vector3(0f, y, m_MoveZ);
        }
    }
}

/// <summary>
/// Layout selector read by Init, which derives the visible part, the layer height and the spin
/// speed and direction from it.
/// </summary>
public enum StickType
{
    one,
    oneAndMove,
    two,
    threeAndLow,
    fourAndHigh
};
