using MPlug;

/// <summary>
/// Rank button; G.HideButton and UI.ShowButton toggle its gameObject.
/// </summary>
public class UI_RankButton : MSingletonComponent<UI_RankButton>
{
}
