/// <summary>
/// Kind of level the background is drawn for. InitData always passes nil.
/// </summary>
public enum LevelType
{
    nil
}
