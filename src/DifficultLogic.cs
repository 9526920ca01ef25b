/*
 * Picks a plat layout for a given level and depth. The difficulty table is parsed once from JSON
 * held by ValueManager. A depth band and then a level band are chosen by their max bounds, and a
 * difficulty is drawn at random from that band. ValueManager then turns that difficulty into plat
 * blocks, whose id, prefab name and block array are copied into a new PlatData.
 */
using UnityEngine;


public class DifficultLogic
{
    /// <summary>
    /// Parsed on the first GetDifficult call and cached for the rest of the run; it is never
    /// reloaded.
    /// </summary>
    private static DifficultProperty difficultProperty;

    private static int GetRandomDifficult(DifficultLevelProperty levelProperty)
    {
        // Integer Random.Range excludes its upper bound, so every index of difficults can be drawn
        // with equal chance.
        int range = Random.Range(0, levelProperty.difficults.Length);
        return levelProperty.difficults[range];
    }


    private static int GetDifficult(int level, int deep)
    {
        if (difficultProperty == null)
        {
            difficultProperty = JsonUtility.FromJson<DifficultProperty>(ValueManager.Instance.difficultJson.text);
        }
        DifficultLevelProperty levelProperty = null;
        // Depth bands are scanned in order and the first whose max is at least deep wins; for
        // example, deep 5 with band maxes 3 and 8 picks the second. The min fields are never read.
        foreach (var item in difficultProperty.deeps)
        {
            if (deep <= item.max)
            {
                var len = item.levels.Length;
                for (var i = 0; i < len; i++)
                {
                    levelProperty = item.levels[i];
                    if (level <= levelProperty.max)
                    {
                        return GetRandomDifficult(levelProperty);
                    }
                }
                // A level beyond every level band of the matched depth falls back to that depth's
                // last band.
                levelProperty = item.levels[len - 1];
                return GetRandomDifficult(levelProperty);
            }
            // If deep exceeds every depth max, the loop ends holding the last level band of the
            // last depth, and that band is used below.
            levelProperty = item.levels[item.levels.Length - 1];
        }
        return GetRandomDifficult(levelProperty);
    }


    public static PlatData GetPlatData(int level, int deep)
    {
        var difficult = GetDifficult(level, deep);
        var platBlocks = ValueManager.Instance.GetPlatBlocks(difficult);
        PlatData platData = new PlatData();
        platData.id = platBlocks.id;
        platData.platPrefabName = G.GetPlatPrefabName(platData.id);
        platData.data = platBlocks.blocks;
        return platData;
    }
}
