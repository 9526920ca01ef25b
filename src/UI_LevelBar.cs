using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level progress bar: the current and next level numbers and the share of plats passed.
/// </summary>
public class UI_LevelBar : MSingletonComponent<UI_LevelBar>
{
    [SerializeField]
    private Text m_CurrentLevel;
    [SerializeField]
    private Text m_NextLevel;
    [SerializeField]
    private Image m_Progress;

    public void Init()
    {
        // Levels are shown 1-based, so level 0 reads "1" and "2".
        m_CurrentLevel.text = (G.level + 1).ToString();
        m_NextLevel.text = (G.level + 2).ToString();
        m_Progress.fillAmount = 0;
    }

    /// <summary>
    /// The last plat is the finish, so reaching it fills the bar.
    /// </summary>
    public void UpdateProgress()
    {
        var logic = MainLogic.GetInstance();
        m_Progress.fillAmount = Mathf.Clamp01((float)logic.currentDeep / Mathf.Max(1, logic.plats.Length - 1));
    }
}
