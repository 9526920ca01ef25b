using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opened by the ball on the finish plat, after G.level has been raised. Next lets the ball's
/// next hit on the finish plat break it and start the next level.
/// </summary>
public class Panel_Win : Panel_Core
{
    [SerializeField]
    private MPlug.Button m_NextButton;
    [SerializeField]
    private Text m_LevelText;
    [SerializeField]
    private Text m_ScoreText;
    [SerializeField]
    private Text m_BestText;

    protected override void Awake()
    {
        base.Awake();
        // G.level is already the next level's 0-based index, so it is the passed level 1-based.
        m_LevelText.text = G.level.ToString();
        m_ScoreText.text = G.score.ToString();
        m_BestText.text = G.bestScore.ToString();
        m_NextButton.onClick.AddListener(OnNext);
        G.HideButton();
        G.ShowNoAdsObj();
    }

    private void OnNext()
    {
        MainLogic.GetInstance().isGoNextLevel = true;
        panel.Hide();
    }
}
