using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opened when the ball hits a block while a revive is left: revive spends it, replay restarts
/// the level.
/// </summary>
public class Panel_Fail : Panel_Core
{
    [SerializeField]
    private MPlug.Button m_ReviveButton;
    [SerializeField]
    private MPlug.Button m_ReplayButton;
    [SerializeField]
    private Text m_CompleteText;

    protected override void Awake()
    {
        base.Awake();
        // Share of the level's plats passed; the last plat is the finish.
        var logic = MainLogic.GetInstance();
        m_CompleteText.text = Mathf.FloorToInt(100f * logic.currentDeep / Mathf.Max(1, logic.plats.Length - 1)) + "%";
        m_ReviveButton.onClick.AddListener(OnRevive);
        m_ReplayButton.onClick.AddListener(OnReplay);
        G.HideButton();
        G.ShowNoAdsObj();
    }

    private void OnRevive()
    {
        G.reviveTimes--;
        G.HideBottomAds();
        MainLogic.GetInstance().Revive();
        panel.Hide();
    }

    private void OnReplay()
    {
        MainLogic.GetInstance().RetryLevel();
        panel.Hide();
    }
}
