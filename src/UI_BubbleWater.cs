/// <summary>
/// Bubbles of the egg levels. MainLogic shows it in egg mode and hides it otherwise.
/// </summary>
public class UI_BubbleWater : UI_Bubbles<UI_BubbleWater>
{
}
