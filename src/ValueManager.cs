/*
 * Holds the game's tuning values as a singleton component. Its inspector defaults are overwritten
 * by the setting JSON when ReadFromJson runs, and it also loads obstacle layouts from the plat
 * JSON files. ReadFromJson must run before GetPlatBlocks, since it creates the layout dictionary
 * and sets the highest difficulty. LevelSpeed and the stick rotation speeds read G.level on every
 * call and pick a level band from the JSON-loaded tables. When no table was loaded they fall back
 * to inspector values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MPlug;

public class ValueManager : MSingletonComponent<ValueManager>
{
    [Header("测试")]
    [Tooltip("测试挡板")]
    public bool testBaffle = false;


    [Tooltip("关卡难度控制数据")]
    public TextAsset difficultJson;
    [Tooltip("设置数据")]
    public TextAsset settingJson;
    [Tooltip("平台数据")]
    public TextAsset[] platJson;

    [SerializeField]
    private string Value_NoAdsID = "com.example.flappydunk_noads";


    #region 物理数值
    [Header("Player数值")]
    [SerializeField]
    private float m_BallJumpForce = 3;
    [SerializeField]
    private float m_BallMaxSpeed = 3;
    /// <summary>
    /// Only its y component is replaced by ReadFromJson; x and z stay as set in the inspector.
    /// </summary>
    [SerializeField]
    private Vector3 m_BallCorePosition = new Vector3(0, 2, -2.1f);

    [Tooltip("平台的高度")]
    [SerializeField]
    private float m_PlatHeight = 0.299f;
    [Tooltip("平台完美触发点的缩放倍率")]
    [SerializeField]
    private float m_PerfectScale = 0.5f;
    #endregion

    #region 触发数值
    [Header("阻挡数值")]
    [Tooltip("棍子的旋转速度")]
    [SerializeField]
    private float m_BSRSpeed = 40;
    [Tooltip("棍子的旋转速度 矮")]
    [SerializeField]
    private float m_BSRSSpeed = 50;
    [Tooltip("棍子的旋转速度 一个单独的")]
    [SerializeField]
    private float m_BSROSpeed = 50;
    [Tooltip("尖刺障碍物的上升速度")]
    [SerializeField]
    private float m_NiddleUpSpeed = 10;
    [Tooltip("尖刺障碍物的上升高度")]
    [SerializeField]
    private float m_NiddleUpHeight = 0.3f;
    [Tooltip("尖刺障碍物的隐藏时间")]
    [SerializeField]
    private float m_NiddleHideTime = 2;
    #endregion

    #region 关卡数值
    [Header("关卡数值")]
    [Tooltip("关卡的挑战关的间隔次数")]
    [SerializeField]
    private int m_ChallengeLevel = 5;
    [Tooltip("连击奖励次数")]
    [SerializeField]
    private int m_PerfectCombo = 3;
    [Tooltip("完美连击达成，影响的平台个数")]
    [SerializeField]
    private int m_PerfectEffectNum = 3;

    [Tooltip("关卡的初始层数")]
    [SerializeField]
    private int m_LevelNum = 10;
    [Tooltip("关卡的递增层数")]
    [SerializeField]
    private int m_LevelAddNum = 1;
    [Tooltip("关卡的最大层数")]
    [SerializeField]
    private int m_LevelMaxNum = 30;

    [Tooltip("关卡平台间的间隔")]
    [SerializeField]
    private float m_LevelDistance = 0.3f;
    #endregion

    #region 世界环境数值
    [Header("世界数值")]
    public float mainCameraPosition = 3.2f;

    [SerializeField]
    private float m_TimeScale = 1.2f;
    [SerializeField]
    private float m_RotateSpeed = 0.3f;
    [SerializeField]
    private float m_RotateMaxSpeed = 15;
    #endregion

    #region 特效数值
    [Header("特效数值")]
    [Tooltip("移除平台扩张动画的缩放速度")]
    [SerializeField]
    private float m_REScaleSpeed = 2;
    [Tooltip("移除平台扩张动画的alpha减淡速度")]
    [SerializeField]
    private float m_REAlphaSpeed = 2;
    [Tooltip("掉落的平台的力度")]
    [SerializeField]
    private float m_REDropForce = 2.3f;

    [Tooltip("平台完美触发点的缩放动画的大小值")]
    [SerializeField]
    private Property_MinMax m_REPerfectSAMMValue = new Property_MinMax(0.49f, 0.7f);
    #endregion

    [Header("平台数值")]
    [SerializeField]
    private Material m_PlatNormalMat;
    [SerializeField]
    private Material m_PlatPassMat;
    [SerializeField]
    private Material[] m_NiddlesMat;

    [Tooltip("关卡的颜色")]
    [SerializeField]
    private Property_LevelColor[] m_LevelColors;

    [Tooltip("关卡的颜色")]
    [SerializeField]
    private Property_LevelColorSpecial[] m_LevelColorsSpecial;

    [Tooltip("深色关卡的颜色")]
    [SerializeField]
    private Property_LevelColorDark m_LevelColorDark;

    [Tooltip("特殊关卡的背景")]
    [SerializeField]
    private Image m_SpecialBg;
    [Tooltip("特殊关卡的背景")]
    [SerializeField]
    private Image m_ScreenBg;
    [Tooltip("特殊关卡的背景id")]
    [SerializeField]
    private int m_SpecialBgId;

    /// <summary>
    /// Level-banded tables from the setting JSON; both stay null until ReadFromJson loads a setting
    /// file.
    /// </summary>
    private StickDetailProperty[] m_StickDetails;
    private SpeedDetailProperty[] m_LevelSpeeds;

    /// <summary>
    /// Highest level value seen across the plat JSON files; GetPlatBlocks clamps the requested
    /// difficulty to it.
    /// </summary>
    private int m_MaxDifficult = 0;

    /// <summary>
    /// 底部的去广告项目id
    /// </summary>
    public string noAdsId { get { return Value_NoAdsID; } }
    public int perfectCombo { get { return m_PerfectCombo; } }
    public float timeScale { get { return m_TimeScale; } }
    public float worldRotateSpeed { get { return m_RotateSpeed; } }
    public float worldRotateMaxSpeed { get { return m_RotateMaxSpeed; } }
    public float ballJumpForce { get { return m_BallJumpForce; } }
    public float platHeight { get { return m_PlatHeight; } }
    public float removeEffectScaleSpeed { get { return m_REScaleSpeed; } }
    public float removeEffectAlphaSpeed { get { return m_REAlphaSpeed; } }
    public float removeEffectDropForce { get { return m_REDropForce; } }
    public Property_LevelColor[] levelColors { get { return m_LevelColors; } }
    public Property_LevelColorSpecial[] levelColorsSpecial { get { return m_LevelColorsSpecial; } }
    public Property_LevelColorDark levelColorDark { get { return m_LevelColorDark; } }
    public Image specialBg { get { return m_SpecialBg; } set { m_SpecialBg = value; } }
    public Image screenBg { get { return m_ScreenBg; } set { m_ScreenBg = value; } }
    public int specialBgId { get { return m_SpecialBgId; } set { m_SpecialBgId = value; } }
    public Vector3 ballCorePosition { get { return m_BallCorePosition; } }
    public int levelNum { get { return m_LevelNum; } }
    public int levelMaxNum { get { return m_LevelMaxNum; } }
    public int levelAddNum { get { return m_LevelAddNum; } }
    public float perfectScale { get { return m_PerfectScale; } }
    public Property_MinMax perfectScaleActionMinMaxValue { get { return m_REPerfectSAMMValue; } }
    public int perfectEffectNum { get { return m_PerfectEffectNum; } }
    public Material matPlatNormal { get { return m_PlatNormalMat; } }
    public Material[] matNiddle { get { return m_NiddlesMat; } }
    public Material matPlatPass { get { return m_PlatPassMat; } }
    /// <summary>
    /// Spike rise and fall speed in units per second, read by spike blocks each frame.
    /// </summary>
    public float blockNiddleUpSpeed { get { return m_NiddleUpSpeed; } }
    public float blockNiddleHideTime { get { return m_NiddleHideTime; } }
    public float levelDistance { get { return m_LevelDistance; } }
    public float ballMaxSpeed { get { return m_BallMaxSpeed; } }
    public int challengeLevel { get { return m_ChallengeLevel; } }
    /// <summary>
    /// Upper limit of spike travel; spike Init uses 20% and 60% of it as start thresholds.
    /// </summary>
    public float niddleUpHeight { get { return m_NiddleUpHeight; } }

    /// <summary>
    /// These three are re-evaluated on each read because they depend on the current G.level.
    /// </summary>
    public float blockStickRotateSpeed { get { return StickRotateSpeed(StickType.two); } }

    public float blockSmallStickRotateSpeed { get { return StickRotateSpeed(StickType.one); } }

    public float blockOneStickRotateSpeed { get { return StickRotateSpeed(StickType.oneAndMove); } }

    private void Start()
    {
        // ReadFromJson never changes m_TimeScale, so this is also what LevelSpeed returns when no
        // speed table was loaded.
        Time.timeScale = m_TimeScale;
    }

    /// <summary>
    /// Returns the game speed for G.level from the first band whose maxLevel is at least the level,
    /// or from the last band if none is. Within a band, speed grows linearly from minSpeed by the
    /// absolute speed gap per level, then is clamped to 1.4–5. With no table, the unclamped
    /// m_TimeScale is returned.
    /// </summary>
    public float LevelSpeed()
    {
        int level = G.level;
        float speed = m_TimeScale;
        if (m_LevelSpeeds != null)
        {
            SpeedDetailProperty band = null;
            int count = m_LevelSpeeds.Length;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    SpeedDetailProperty candidate = m_LevelSpeeds[i];
                    if (candidate.maxLevel >= level)
                    {
                        band = candidate;
                        break;
                    }
                }
                if (band == null)
                {
                    band = m_LevelSpeeds[count - 1];
                }
                if (band != null)
                {
                    // Levels at or past the band's top use maxSpeed; levels at or below its bottom
                    // use minSpeed.
                    if (level >= band.maxLevel)
                    {
                        speed = band.maxSpeed;
                    }
                    else if (level <= band.minLevel)
                    {
                        speed = band.minSpeed;
                    }
                    else
                    {
                        int levelRange = band.maxLevel - band.minLevel;
                        // Guards the division against a zero or negative level span.
                        levelRange = Mathf.Clamp(levelRange, 1, 100);
                        float speedPerLevel = Mathf.Abs(band.maxSpeed - band.minSpeed) / levelRange;
                        speedPerLevel = Mathf.Clamp(speedPerLevel, 0f, 5f);
                        // Example: band levels 10–20 with speeds 2–3 at level 15 gives 0.1 per
                        // level and a speed of 2.5.
                        speed = band.minSpeed + speedPerLevel * (level - band.minLevel);
                    }
                    speed = Mathf.Clamp(speed, 1.4f, 5f);
                }
            }
        }
        return speed;
    }

    #region 解锁
    /// <summary>
    /// 解锁尖刺的关卡
    /// </summary>
    public int unlockNiddleLevel { get; private set; }

    /// <summary>
    /// 解锁一块棍子的关卡
    /// </summary>
    public int unlockStickOneAndMoveLevel { get; private set; }

    /// <summary>
    /// 解锁一块小棍子的关卡
    /// </summary>
    public int unlockStickOneLevel { get; private set; }

    /// <summary>
    /// 解锁2块棍子的关卡
    /// </summary>
    public int unlockStickTwoLevel { get; private set; }

    /// <summary>
    /// 解锁挡板障碍物的关卡
    /// </summary>
    public int unlockBaffleLevel { get; private set; }

    /// <summary>
    /// 解锁锁住关卡的关卡
    /// </summary>
    public int unlockPlatLockLevel { get; private set; }
    #endregion


    #region 平台阻挡数据
    public Dictionary<string, BlockDetail> platDetails { get; private set; }
    /// <summary>
    /// Picks a random platform shape that has layouts at the clamped difficulty, then a random
    /// layout of that shape. Shapes are drawn from the seven listed ids, and an id is dropped from
    /// the pool when its "id|difficulty" key is missing. If no id matches, it retries at difficulty
    /// 0.
    /// </summary>
    public PlatBlocks GetPlatBlocks(int difficult)
    {
        difficult = Mathf.Clamp(difficult, 0, m_MaxDifficult);
        PlatBlocks blocks = new PlatBlocks();
        List<PlatID> platIds = new List<PlatID>();
        PlatID[] allIds = new PlatID[] { PlatID.t10_1_0, PlatID.t10_2_180, PlatID.t10_2_80, PlatID.t20_1_0, PlatID.t20_2_180, PlatID.t20_2_80, PlatID.t30_1_0 };
        int idCount = allIds.Length;
        for (int k = 0; k < idCount; k++)
        {
            platIds.Add(allIds[k]);
        }
        int index = UnityEngine.Random.Range(0, idCount);
        PlatID platId = platIds[index];
        // The key is the enum's numeric value and the difficulty joined by a bar, the same form
        // ReadFromJson builds.
        string key = (uint)platId + "|" + difficult;
        // Each failed id is removed, so the loop ends after at most seven draws.
        while (!platDetails.ContainsKey(key) && idCount > 0)
        {
            platIds.RemoveAt(index);
            idCount--;
            if (idCount <= 0)
                break;
            index = UnityEngine.Random.Range(0, idCount);
            platId = platIds[index];
            key = (uint)platId + "|" + difficult;
        }
        if(idCount <= 0 && !platDetails.ContainsKey(key))
        {
            return GetPlatBlocks(0);
        }
        BlockDetail detail = platDetails[key];
        blocks.id = platId;
        // The int overload of Random.Range excludes its upper bound, so an index from 0 to
        // Length−1 is chosen.
        blocks.blocks = detail.propertys[UnityEngine.Random.Range(0, detail.propertys.Length)].blocks;


        return blocks;
    }
    #endregion
    /// <summary>
    /// Rebuilds the layout dictionary from every plat file, then copies the setting file's values
    /// over the inspector defaults. Each part is skipped when its asset reference is null.
    /// </summary>
    public void ReadFromJson()
    {
        if (platJson != null)
        {
            // A new dictionary replaces any earlier one, so layouts from a previous call are
            // dropped.
            platDetails = new Dictionary<string, BlockDetail>();
            for (int i = 0; i < platJson.Length; i++)
            {
                BlockDetail detail = JsonUtility.FromJson<BlockDetail>(platJson[i].text);
                // m_MaxDifficult is never lowered here, so it keeps the highest level across
                // calls.
                if(m_MaxDifficult < detail.level)
                {
                    m_MaxDifficult = detail.level;
                }
                string key = (uint)detail.id + "|" + detail.level;
                // A later file with the same id and level replaces the earlier one.
                if (platDetails.ContainsKey(key))
                {
                    platDetails[key] = detail;
                }
                else
                {
                    platDetails.Add(key, detail);
                }
            }
        }
        if (settingJson != null)
        {
            WorldProperty setting = JsonUtility.FromJson<WorldProperty>(settingJson.text);
            // The settings below override the matching inspector fields. Values not listed keep
            // their inspector defaults, including m_TimeScale and the stick default speeds.
            m_BallMaxSpeed = setting.ballJumpMaxSpeed;
            m_BallCorePosition = new Vector3(m_BallCorePosition.x, setting.ballStartPosition, m_BallCorePosition.z);
            m_NiddleUpSpeed = setting.niddleUpSpeed;
            m_NiddleUpHeight = setting.niddleUpHeight;
            m_NiddleHideTime = setting.niddleWaitTime;
            m_PerfectCombo = setting.perfectCombo;
            m_PerfectEffectNum = setting.comboHits;
            m_LevelNum = setting.platMinNums;
            m_LevelMaxNum = setting.platMaxNums;
            m_LevelAddNum = setting.platAddNum;
            m_RotateSpeed = setting.platRotateSpeed;
            // Setting these tables switches StickRotateSpeed and LevelSpeed from their defaults to
            // level bands.
            m_StickDetails = setting.stickDetails;
            m_LevelSpeeds = setting.levelSpeeds;
            // Unlock levels have no inspector value; they stay 0 until a setting file is read.
            unlockNiddleLevel = setting.blockNiddleLv;
            unlockStickOneAndMoveLevel = setting.blockOneAndMoveLv;
            unlockStickOneLevel = setting.blockOneLv;
            unlockStickTwoLevel = setting.blockTwoLv;
            unlockBaffleLevel = setting.blockBaffleLv;
            unlockPlatLockLevel = setting.blockUnlockLv;
        }
        
    }

    /// <summary>
    /// Inspector fallback per stick type; any other type gets 40.
    /// </summary>
    private float StickRotateDefaultSpeed(StickType type)
    {
        float speed = 40;
        switch (type)
        {
            case StickType.one:
                speed = m_BSRSSpeed;
                break;
            case StickType.oneAndMove:
                speed = m_BSROSpeed;
                break;
            case StickType.two:
                speed = m_BSRSpeed;
                break;
        }
        return speed;
    }

    /// <summary>
    /// Uses the same band search as LevelSpeed: the first band with maxLevel at least G.level, else
    /// the last, then that band's speed for the type. Unlike LevelSpeed it does no interpolation or
    /// clamping. A null or empty table falls back to the inspector defaults.
    /// </summary>
    private float StickRotateSpeed(StickType type)
    {
        int level = G.level;
        float speed = 40;
        if (m_StickDetails != null)
        {
            StickDetailProperty band = null;
            int count = m_StickDetails.Length;
            if (count > 0)
            {
                for (int i = 0; i < count; i ++)
                {
                    StickDetailProperty candidate = m_StickDetails[i];
                    if (candidate.maxLevel >= level)
                    {
                        band = candidate;
                        break;
                    }
                }
                if (band == null)
                {
                    band = m_StickDetails[count - 1];
                }
                if (band != null)
                {
                    switch (type)
                    {
                        case StickType.one:
                            speed = band.oneSpeed;
                            break;
                        case StickType.oneAndMove:
                            speed = band.oneAndMoveSpeed;
                            break;
                        case StickType.two:
                            speed = band.twoSpeed;
                            break;
                    }
                }
            }
            else
            {
                speed = StickRotateDefaultSpeed(type);
            }
        }
        else
        {
            speed = StickRotateDefaultSpeed(type);
        }

        return speed;
    }

    [HideInInspector]
    public readonly int splitDegree = 15;
}
