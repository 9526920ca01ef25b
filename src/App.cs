/*
 * Applies app-wide runtime settings when the object wakes. It sets the target frame rate and can
 * stop the screen from sleeping. It copies the inspector debug flag into the read-only debug
 * property, clears testBaffle when debug is off, and keeps this object alive across scene loads.
 */
using UnityEngine;
using MPlug;
public class App : MSingletonComponent<App>
{
    /// <summary>
    /// 游戏版本
    /// </summary>
    public string version { get; private set; }
    /// <summary>
    /// 游戏运行的帧数
    /// </summary>
    [Tooltip("游戏运行的帧数")]
    [SerializeField]
    private int m_Frame = 60;
    /// <summary>
    /// 设备是否不会自动休眠
    /// </summary>
    [Tooltip("设备是否不会自动休眠")]
    [SerializeField]
    private bool m_NevenSleep = true;
    /// <summary>
    /// 是否是Debug （打开Debug面板）
    /// </summary>
    public bool debug { get; private set; }
    [SerializeField]
    private bool m_IsDebug;
    /// <summary>
    /// 测试防沉迷
    /// </summary>
    public bool testBaffle = true;

    protected override void Awake()
    {
        base.Awake();
        //限制帧数
        Application.targetFrameRate = m_Frame;
        //设备常亮
        if (m_NevenSleep)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
        // debug has to be assigned here, before the check below reads it.
        debug = m_IsDebug;
        //正式服直接干掉防沉迷
        if (testBaffle && !debug)
        {
            testBaffle = false;
        }
        DontDestroyOnLoad(gameObject);
    }
}
