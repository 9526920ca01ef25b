using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opened when the ball hits a block with no revive left: try again restarts the level.
/// </summary>
public class Panel_End : Panel_Core
{
    [SerializeField]
    private MPlug.Button m_TryAgainButton;
    [SerializeField]
    private Text m_CompleteText;

    protected override void Awake()
    {
        base.Awake();
        // Share of the level's plats passed; the last plat is the finish.
        var logic = MainLogic.GetInstance();
        m_CompleteText.text = Mathf.FloorToInt(100f * logic.currentDeep / Mathf.Max(1, logic.plats.Length - 1)) + "%";
        m_TryAgainButton.onClick.AddListener(OnTryAgain);
        G.HideButton();
        G.ShowNoAdsObj();
    }

    private void OnTryAgain()
    {
        MainLogic.GetInstance().RetryLevel();
        panel.Hide();
    }
}
