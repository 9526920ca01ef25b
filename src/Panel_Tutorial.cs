using MPlug;
using UnityEngine;

/// <summary>
/// Drag hint shown when a level starts and hidden on the first touch. It hides its own
/// gameObject, so it must be active when the scene wakes for Instance to be set.
/// </summary>
public class Panel_Tutorial : MSingletonComponent<Panel_Tutorial>
{
    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
