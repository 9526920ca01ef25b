/*
 * Button entry in a language picker that keeps one shared tick mark in Panel_Language in step with
 * the chosen language. UpdateData gives the entry its Language value. Start wires the button click
 * and, based on LanguageMananger.currentLanguage, turns on the single tick whose index matches
 * that language and turns the rest off. A click sets currentLanguage from the entry's Language,
 * moves the tick the same way, logs the choice and hides the panel. Every entry runs the same
 * Start logic against the same shared tick array, so they all leave it in the same state.
 */
using LitJson;
using MPlug;
using MPlug.HuaKe;
using UnityEngine;

public class Model_Language : MonoBehaviour
{
    [SerializeField] MPlug.Button languageButton;
    /// <summary>
    /// The ticks toggled below are those of Panel_Language.instance, not this field.
    /// </summary>
    public GameObject tick;

    // 0.英语
    // 1.繁体中文
    // 2.德语
    // 西班牙
    public Language m_LanguageType;
    /// <summary>
    /// Copied from languageDetail.id in UpdateData.
    /// </summary>
    public int m_Id;

    /// <summary>
    /// Panel_Language.instance must already exist when Start runs, since every branch reads its
    /// tick array.
    /// </summary>
    void Start()
    {
        // The listener reads m_LanguageType at click time, so UpdateData may run before or after
        // Start.
        languageButton.onClick.AddListener(OnChooseLanguage);
        // Index map used here: English 0, ChineseTraditional 1, German 2, Spanish 3, Portuguese 4,
        // French 5, Russian 6, Romanian 8, Ukrainian 9; no current language maps to 7.
        if (LanguageMananger.currentLanguage == LanguageType.English)
        {
            // Each loop turns on one index and clears the rest; the loop is bounded by the array
            // length, so an index past the end, such as 9 with an eight-entry array, leaves every
            // tick off without an error.
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 0)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.ChineseTraditional)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 1)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.German)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 2)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.Spanish)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 3)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.Portuguese)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 4)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.French)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 5)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.Russian)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 6)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.Romanian)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 8)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else if (LanguageMananger.currentLanguage == LanguageType.Ukrainian)
        {
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 9)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
        else
        {
            // Any other current language falls back to ticking English at index 0.
            for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
            {
                if (i == 0)
                {
                    Panel_Language.instance.tick[i].SetActive(true);
                }
                else
                {
                    Panel_Language.instance.tick[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Only stores the data; the ticks are not refreshed until Start runs or the button is clicked.
    /// </summary>
    public void UpdateData(languageDetail data)
    {
        m_LanguageType = data.type;
        m_Id = data.id;
    }

    /// <summary>
    /// Maps the entry's Language to a LanguageType and a tick index using the same table as Start,
    /// plus Filipino at 7.
    /// </summary>
    void OnChooseLanguage()
    {
        switch (m_LanguageType)
        {
            case Language.English:
                LanguageMananger.currentLanguage = LanguageType.English;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 0)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.ChineseTraditional:
                LanguageMananger.currentLanguage = LanguageType.ChineseTraditional;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 1)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.German:
                LanguageMananger.currentLanguage = LanguageType.German;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 2)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Spanish:
                LanguageMananger.currentLanguage = LanguageType.Spanish;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 3)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Portuguese:
                LanguageMananger.currentLanguage = LanguageType.Portuguese;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 4)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.French:
                LanguageMananger.currentLanguage = LanguageType.French;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 5)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Russian:
                LanguageMananger.currentLanguage = LanguageType.Russian;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 6)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Filipino:
                // Filipino has no LanguageType of its own here: it sets English as the current
                // language but ticks index 7, so a later Start would tick index 0 instead.
                LanguageMananger.currentLanguage = LanguageType.English;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 7)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Romanian:
                LanguageMananger.currentLanguage = LanguageType.Romanian;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 8)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            case Language.Ukrainian:
                LanguageMananger.currentLanguage = LanguageType.Ukrainian;
                for (int i = 0; i < Panel_Language.instance.tick.Length; i++)
                {
                    if (i == 9)
                    {
                        Panel_Language.instance.tick[i].SetActive(true);
                    }
                    else
                    {
                        Panel_Language.instance.tick[i].SetActive(false);
                    }
                }
                break;
            // Unmapped values change neither the language nor the ticks, but the log and panel
            // hide below still run.
            default:
                break;
        }
        // Logs the chosen entry's enum name.
        Debug.Log(m_LanguageType);

        // Closes the picker after every click, whether or not a language was set.
        Panel_Language.instance.panel.Hide();
    }
}
