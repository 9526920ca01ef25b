/// <summary>
/// Serializable JSON shape of the difficulty table: depth bands, each holding level bands that list
/// candidate difficulty values.
/// </summary>
[System.Serializable]
public class DifficultDeepProperty
{
    public int min;
    public int max;
    public DifficultLevelProperty[] levels;
}


[System.Serializable]
public class DifficultLevelProperty
{
    public int min;
    public int max;
    public int[] difficults;
}


[System.Serializable]
public class DifficultProperty
{
    public DifficultDeepProperty[] deeps;
}
