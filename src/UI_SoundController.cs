using MPlug;

/// <summary>
/// Sound button; G.HideButton and UI.ShowButton toggle its gameObject.
/// </summary>
public class UI_SoundController : MSingletonComponent<UI_SoundController>
{
}
