/*
 * A test panel built on Panel_Core. At Awake it attaches handlers that log the Start and End
 * states of the panel's open and close events. It also wires two buttons: one hides this panel
 * directly, and the other asks PanelManager to show Panel_Test by name.
 */
using UnityEngine;
using MPlug;
public class Panel_Test : Panel_Core
{
    [SerializeField]
    private Button closeTestPanelButton;
    [SerializeField]
    private Button openOtherTestPanelButton;
    protected override void Awake()
    {
        base.Awake();
        Debug.Log("Test界面 初始化");
        // panel is not declared here, so it comes from Panel_Core, whose Awake runs just before.
        panel.onOpen.AddListener(OpenPanel);
        panel.onClose.AddListener(ClosePanel);
        closeTestPanelButton.onClick.AddListener(CloseTestPanel);
        openOtherTestPanelButton.onClick.AddListener(OpenOtherTestPanel);
    }
    void OpenOtherTestPanel()
    {
        Debug.Log("打开另外一个test界面");
        PanelManager.Show("Panel_Test");
    }

    void CloseTestPanel()
    {
        Debug.Log("使用代码移除界面");
        // This hides through this panel's own reference instead of going through PanelManager.
        panel.Hide();
    }

    /// <summary>
    /// Only the Start and End states log; any other state is ignored.
    /// </summary>
    void OpenPanel(State state)
    {
        switch (state)
        {
            case State.Start:
                Debug.Log("打开Test界面 开始");
                break;
            case State.End:
                Debug.Log("打开Test界面 完毕");
                break;
            default:
                break;
        }

    }

    void ClosePanel(State state)
    {
        switch (state)
        {
            case State.Start:
                Debug.Log("关闭Test界面 开始");
                break;
            case State.End:
                Debug.Log("关闭Test界面 完毕");
                break;
            default:
                break;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The null check skips cleanup when the button has already been destroyed.
        if(closeTestPanelButton != null) closeTestPanelButton.onClick.RemoveAllListeners();
    }
}
