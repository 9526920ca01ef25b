using MPlug;
using UnityEngine;

/// <summary>
/// Language button: opens Panel_Language, the only way to the language rows.
/// </summary>
public class UI_LanguageController : MSingletonComponent<UI_LanguageController>
{
    [SerializeField]
    private MPlug.Button m_Button;

    protected override void Awake()
    {
        base.Awake();
        m_Button.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        PanelManager.Show("Panel_Language");
    }
}
