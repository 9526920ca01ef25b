/*
 * Localizes the win panel's five labels by passing each Text and its key to LanguageMananger.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lan_Win : MonoBehaviour
{
    [SerializeField]
    private Text m_Level;

    [SerializeField]
    private Text m_Passed;

    [SerializeField]
    private Text m_Score;

    [SerializeField]
    private Text m_Best;

    [SerializeField]
    private Text m_Next;

    /// <summary>
    /// Running on enable rather than in Start refreshes the texts on every showing, so a language
    /// change appears the next time the panel opens.
    /// </summary>
    private void OnEnable()
    {
        LanguageMananger.Get(m_Level, "LEVEL");
        LanguageMananger.Get(m_Passed, "PASSED");
        LanguageMananger.Get(m_Score, "SCORE");
        LanguageMananger.Get(m_Best, "BEST");
        LanguageMananger.Get(m_Next, "NEXT");

    }

}
