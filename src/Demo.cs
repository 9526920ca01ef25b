/*
 * Connects a serialized button to PanelManager so a click shows the panel named Panel_Test, and
 * removes the button's listeners on destroy.
 */
using UnityEngine;
using MPlug;
public class Demo : MSingletonComponent<Demo>
{
    [SerializeField] private Button showPanelButton;

    protected override void Awake()
    {
        base.Awake();
        showPanelButton.onClick.AddListener(OnShowPanelButtonClick);
    }
    void OnShowPanelButtonClick()
    {
        PanelManager.Show("Panel_Test");
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        showPanelButton.onClick.RemoveAllListeners();
    }
}
