using MPlug;

/// <summary>
/// No-ads button; G.HideButton and UI.ShowButton toggle its gameObject.
/// </summary>
public class UI_NoAds : MSingletonComponent<UI_NoAds>
{
}
