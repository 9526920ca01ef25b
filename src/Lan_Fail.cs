/*
 * Sets the fail panel's complete, revive and replay labels from LanguageMananger keys whenever the
 * object is enabled, following the current language.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lan_Fail : MonoBehaviour
{
    [SerializeField]
    private Text m_Complete;

    [SerializeField]
    private Text m_Revive;

    [SerializeField]
    private Text m_Replay;

    private void OnEnable()
    {
        LanguageMananger.Get(m_Complete, "COMPLETE");
        LanguageMananger.Get(m_Revive, "REVIVE");
        LanguageMananger.Get(m_Replay, "REPLAY");

    }

}
