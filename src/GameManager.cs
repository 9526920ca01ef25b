/*
 * Turns the world transform about its Y axis, either step by step from touch drags or by a
 * half-second tween, and starts the first level. Start subscribes to the touch manager, loads
 * config through InitData, works out the drag-to-degree factor and then hands control to
 * MainLogic. Each drag step goes through MainLogic.LockWorldByPlat before it is written to
 * worldDegree. Drags are ignored while a MoveWorldRotation tween runs, after game over, or while
 * lockTheWorld is set.
 */
using MPlug;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class GameManager : MSingletonComponent<GameManager>
{
    public Transform world
    {
        get
        {
            return m_World;
        }
    }
    /// <summary>
    /// When true, touch down and touch move are ignored; MainLogic clears it on level start, on
    /// revive and at the end of a super pass.
    /// </summary>
    public bool lockTheWorld { get; set; }
    public float touchDegree { get; set; }

    [SerializeField]
    private Transform m_World;

    public Transform layerPlat;
    public Transform layerEffect;

    private bool m_IsMoveWorld = false;
    private TouchScreenManager m_TouchManager;
    private float m_PerDegree;
    private float m_Degree = float.NaN;
    private Tweener m_RotateTweener = null;
    /// <summary>
    /// Set false by any drag, and by touch down unless the world is locked; set back to true on
    /// touch up.
    /// </summary>
    public bool isStable = true;

    protected override void Awake()
    {
        base.Awake();
    }

    public float worldDegree
    {
        get
        {
            return m_Degree;
        }
        set
        {
            // m_Degree starts as NaN. NaN never equals a value, so the first assignment always
            // applies.
            if (m_Degree == value)
            {
                return;
            }
            m_Degree = value;
            // Folds the angle into 0 to 360. For example, -725 holds 2 whole turns, so it becomes
            // -5, and the negative check below turns that into 355.
            if (Mathf.Abs(m_Degree) >= 360)
            {
                int turns = Mathf.FloorToInt(Mathf.Abs(m_Degree) / 360);
                m_Degree += (m_Degree > 0 ? -1 : 1) * turns * 360;
            }
            if (m_Degree < 0)
            {
                m_Degree += 360;
            }
            m_World.localRotation = Quaternion.Euler(0, m_Degree, 0);
        }
    }

    public void KillTweener()
    {
        m_IsMoveWorld = false;
        if (m_RotateTweener != null)
        {
            m_RotateTweener.Kill();
            m_RotateTweener = null;
        }
    }

    public void MoveWorldRotation(float rotation, UnityAction callback = null)
    {
        KillTweener();
        m_IsMoveWorld = true;
        // m_Degree takes the target at once, without folding into 0 to 360, so worldDegree reads
        // the target while the transform is still turning.
        m_Degree = rotation;
        // SetUpdate(true) lets the tween run independently of Time.timeScale, which MainLogic sets
        // per level.
        m_RotateTweener = m_World.DORotate(new Vector3(0, rotation, 0), 0.5f).SetUpdate(true).SetEase(Ease.OutCirc).OnComplete(() =>
        {
            m_IsMoveWorld = false;
            m_RotateTweener = null;
            if (callback != null)
            {
                callback();
            }
        });
    }

    private void Start()
    {
        m_TouchManager = TouchScreenManager.instance;
        m_TouchManager.onTouchDown.AddListener(OnTouchDown);
        m_TouchManager.onTouchMove.AddListener(OnTouchMove);
        m_TouchManager.onTouchUp.AddListener(() =>
        {
            isStable = true;
        });
        // JSON config is read before the drag speed below and the first level read ValueManager values.
        InitData();
        // Degrees of world turn per unit of drag offset: with Screen.width 1080 and
        // worldRotateSpeed 1 this is 1/3, so an offset of 1080 makes a full 360-degree turn.
        m_PerDegree = (360f / Screen.width) * ValueManager.Instance.worldRotateSpeed;
        AudioController.Play("music");
        StartGame();
    }

    public void InitData()
    {
        m_Degree = 0;
        m_World.localRotation = Quaternion.Euler(0, m_Degree, 0);
        ValueManager.Instance.ReadFromJson();
    }

    private void OnTouchDown()
    {
        if (G.isGameOver || lockTheWorld)
        {
            return;
        }
        Panel_Tutorial.Instance.Hide();
        isStable = false;
    }

    private void OnTouchMove(float offsetValue)
    {
        isStable = false;
        if (G.isGameOver || lockTheWorld)
        {
            return;
        }
        // Drags are dropped while the MoveWorldRotation tween runs, so they cannot compete with it
        // over the rotation.
        if (m_IsMoveWorld)
        {
            return;
        }

        var rotation = offsetValue * m_PerDegree;
        // LockWorldByPlat may shorten the step so the current plat's baffle stays out of the band
        // near zero degrees; the setter then folds the result into 0 to 360.
        worldDegree = MainLogic.GetInstance().LockWorldByPlat(worldDegree, rotation);
    }

    private void StartGame()
    {
        MainLogic.GetInstance().StartLevel();
    }
}
