using MPlug;

/// <summary>
/// Bottom no-ads bar; G shows and hides its gameObject.
/// </summary>
public class UI_FollowPanelNoAds : MSingletonComponent<UI_FollowPanelNoAds>
{
}
