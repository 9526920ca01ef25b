/*
 * Global static state and helpers shared across the game. It holds the ad-removal flag kept in
 * PlayerPrefs, toggles for ad and menu UI objects, collision tag names, per-plat placement masks,
 * and the persisted level, gold and best score. Persisted ints load lazily on first read, with -1
 * meaning not yet loaded. Writes go through SetValue, which skips PlayerPrefs when the value is
 * unchanged. Score is kept only in memory and raises bestScore whenever it passes it. Plat ids map
 * to prefab names and to fresh copies of their masks.
 */
using UnityEngine;

public class G
{
    public static bool isGameOver = false;
    public static bool loadedBanner = false;
    public static int reviveTimes = 1;
    public static bool isNoAds = false;
    public readonly static string ISNOADS = "NoAds";


    public static void ShowNoAdsObj()
    {
        // After ad removal the bottom panel stays hidden. Otherwise it shows only once in-app
        // purchasing has initialized, and is moved to the last sibling so it draws above the
        // others.
        if (CheckNoAds())
        {
            UI_FollowPanelNoAds.Instance.gameObject.SetActive(false);
        }else{
            UI_FollowPanelNoAds.Instance.gameObject.SetActive(EasyMobile.InAppPurchasing.IsInitialized());
            UI_FollowPanelNoAds.Instance.gameObject.transform.SetAsLastSibling();//无广告下是关闭状态!!!!
            
        }

     }
     public static void HideBottomAds(){
         UI_FollowPanelNoAds.Instance.gameObject.SetActive(false);
     }

     public static void HideButton()
     {
         UI_SoundController.Instance.gameObject.SetActive(false);
         UI_LanguageController.Instance.gameObject.SetActive(false);
         UI_NoAds.Instance.gameObject.SetActive(false);
         UI_RankButton.Instance.gameObject.SetActive(false);
     }



    /// <summary>
    /// Stores ad removal under ISNOADS and saves at once; isNoAds itself is only refreshed when
    /// CheckNoAds runs.
    /// </summary>
    public static void SetNoAds()
    {
        PlayerPrefs.SetInt(ISNOADS, 1);
        PlayerPrefs.Save();
    }


    public static  bool CheckNoAds()
    {
        // A missing key reads as 0, so ads count as removed only after SetNoAds has stored 1; each
        // call also overwrites isNoAds and logs it.
        isNoAds = PlayerPrefs.GetInt(ISNOADS) == 1 ? true : false;
        Debug.Log("是否无广告 "+ isNoAds);
        return isNoAds;
    }

    public readonly static string ISEGGMode = "EGG";//判断是否是彩蛋模式
    public static bool _isEggMode = false;//判断是否是彩蛋模式

    /// <summary>
    /// Egg mode is held only in this static field and is not written to PlayerPrefs by this class.
    /// </summary>
    public static bool isEggMode
    {
        get { return _isEggMode; }
        set { _isEggMode = value; }
    }



    public static void ChangeMode(bool mode)
    {
        isEggMode = mode;
    }





    public readonly static string TAG_BLOCK = "BLOCK";

    public readonly static string TAG_BLOCK_TRIGGER = "BLOCK_TRIGGER";

    public readonly static string TAG_PLAT = "PLAT";

    public readonly static string TAG_PLAT_PASS = "PLAT_PASS";

    public readonly static string TAG_PLAT_PASS_PERFECT = "PLAT_PASS_PERFECT";

    public readonly static string TAG_PLAT_FINISH = "PLAT_FINISH";

    /// <summary>
    /// Each mask has 24 entries. The array references are readonly but their contents are not,
    /// which is why GetPutAbled hands out copies.
    /// </summary>
    public readonly static int[] platPutAbled_1 = new int[] { 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };
    public readonly static int[] platPutAbled_2= new int[] { 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };
    public readonly static int[] platPutAbled_3 = new int[] { 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 0 };
    public readonly static int[] platPutAbled_4 = new int[] { 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };
    public readonly static int[] platPutAbled_5 = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
    public readonly static int[] platPutAbled_6 = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1 };
    public readonly static int[] platPutAbled_7 = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };


    /// <summary>
    /// -1 means not loaded yet; the getter then reads key LK with default 0.
    /// </summary>
    private static int m_Level = -1;

    private static string m_LevelKey = "LK";

    public static int level
    {
        get
        {
            if (m_Level < 0)
            {
                m_Level = GetValue(m_LevelKey, 0);
            }
            return m_Level;
        }
        set
        {
            // SetValue writes only on change, so reassigning the same level costs no save; while
            // the cache is still -1, any non-negative value is written.
            m_Level = SetValue(m_LevelKey, value, m_Level);
        }
    }

    private static int m_Gold = -1;

    private static string m_GoldKey = "GK";
    public static int gold
    {
        get
        {
            if (m_Gold < 0)
            {
                m_Gold = GetValue(m_GoldKey, 0);
            }
            return m_Gold;
        }
        set
        {
            m_Gold = SetValue(m_GoldKey, value, m_Gold);
        }
    }

    private static int m_BestScore = -1;
    private static string m_BestScoreKey = "BSK";
    public static int bestScore
    {
        get
        {
            if (m_BestScore < 0)
            {
                m_BestScore = GetValue(m_BestScoreKey, 0);
            }
            return m_BestScore;
        }
        set
        {
            m_BestScore = SetValue(m_BestScoreKey, value, m_BestScore);
        }
    }


    private static int m_Score = 0;//当前分数

    public static int score
    {
        get
        {
            return m_Score;
        }
        // Equal values are ignored. A higher score also sets bestScore, which persists it: with
        // best 40, setting score to 41 stores 41.
        set
        {
            if (value != m_Score)
            {
                m_Score = value;
                if (m_Score > bestScore)
                {
                    bestScore = m_Score;
                }
            }
        }
    }


    private static int GetValue(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    /// <summary>
    /// Returns the value the caller should cache: the old one if unchanged, otherwise the new one
    /// after saving it to PlayerPrefs.
    /// </summary>
    private static int SetValue(string key, int setValue, int hasValue)
    {
        if (hasValue == setValue)
        {
            return hasValue;
        }
        hasValue = setValue;
        PlayerPrefs.SetInt(key, hasValue);
        PlayerPrefs.Save();
        return hasValue;
    }



    /// <summary>
    /// Ids not listed in the switch yield null.
    /// </summary>
    public static string GetPlatPrefabName(PlatID id)
    {
        switch (id)
        {
            case PlatID.tEnd:
                return "plat_end";
            case PlatID.t30_1_0:
                return "plat_1";
            case PlatID.t20_2_180:
                return "plat_2";
            case PlatID.t20_2_80:
                return "plat_3";
            case PlatID.t20_1_0:
                return "plat_4";
            case PlatID.t10_2_180:
                return "plat_5";
            case PlatID.t10_2_80:
                return "plat_6";
            case PlatID.t10_1_0:
                return "plat_7";

        }
        return null;
    }

    /// <summary>
    /// Returns a new array so callers can change it without altering the shared masks; tEnd and
    /// unlisted ids get null.
    /// </summary>
    public static int[] GetPutAbled(PlatID id)
    {
        switch (id)
        {
            case PlatID.tEnd:
                return null;

            case PlatID.t30_1_0:
                return CloneArray(platPutAbled_1);

            case PlatID.t20_2_180:
                return CloneArray(platPutAbled_2);

            case PlatID.t20_2_80:
                return CloneArray(platPutAbled_3);

            case PlatID.t20_1_0:
                return CloneArray(platPutAbled_4);

            case PlatID.t10_2_180:
                return CloneArray(platPutAbled_5);

            case PlatID.t10_2_80:
                return CloneArray(platPutAbled_6);

            case PlatID.t10_1_0:
                return CloneArray(platPutAbled_7);
        }
        return null;
    }

    
    /// <summary>
    /// Element-by-element copy of the given array, returned as a new int array of the same length.
    /// </summary>
    private static int[] CloneArray(int[] array)
    {
        int len = array.Length;
        int[] newArray = new int[len];
        for (int i = 0; i<len;i++)
        {
            newArray[i] = array[i];
        }
        return newArray;
    }

    /// <summary>
    /// The codes are 0 for a normal level, 1 for every challengeLevel-th level and 2 for every
    /// second one of those. With challengeLevel 5, level 5 gives 1, level 10 gives 2 and level 7
    /// gives 0.
    /// </summary>
    public static int GetChallengeType(int level)//判断是否是挑战关卡
    {   
        // Level 0 is excluded because 0 is divisible by any challengeLevel and would otherwise
        // count as type 2.
        if (level == 0)  {  return 0; }
        int challengLevel = ValueManager.Instance.challengeLevel;
        if (level%challengLevel != 0) { return 0; }
        if (level%(2 * challengLevel) == 0){return 2;}//彩蛋关卡
        return 1;
    }
}
