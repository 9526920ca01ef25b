/// <summary>
/// Serializable data classes that pair a plat identifier with integer block arrays, grouped under a
/// difficulty level.
/// </summary>
[System.Serializable]
public class PlatBlocks
{
    public PlatID id;
    public int[] blocks;
}

[System.Serializable]
public class BlockProperty
{
    public int[] blocks;
}

[System.Serializable]
public class BlockDetail
{
    public PlatID id;
    public int level;//难度
    public BlockProperty[] propertys;//方块属性
}
