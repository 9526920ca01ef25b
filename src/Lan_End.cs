/*
 * Fills the end panel's level, complete and try-again labels through LanguageMananger each time it
 * is enabled, so the current language shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lan_End : MonoBehaviour
{
    [SerializeField]
    private Text m_Level;

    [SerializeField]
    private Text m_Complete;

    [SerializeField]
    private Text m_TryAgain;

    private void OnEnable()
    {
        LanguageMananger.Get(m_Level, "LEVEL");
        LanguageMananger.Get(m_Complete, "COMPLETE");
        LanguageMananger.Get(m_TryAgain, "TRY AGAIN");

    }

}
