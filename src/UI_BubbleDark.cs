/// <summary>
/// Bubbles of the dark levels. MainLogic shows it on dark levels and hides it otherwise.
/// </summary>
public class UI_BubbleDark : UI_Bubbles<UI_BubbleDark>
{
}
