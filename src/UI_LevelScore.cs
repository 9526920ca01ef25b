using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current score.
/// </summary>
public class UI_LevelScore : MSingletonComponent<UI_LevelScore>
{
    [SerializeField]
    private Text m_Score;

    public void UpdateScore()
    {
        m_Score.text = G.score.ToString();
    }
}
