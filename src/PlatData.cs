/*
 * Serializable record pairing a plat id and prefab name with integer data.
 */
using UnityEngine;

[System.Serializable]
public class PlatData
{
    public PlatID id;
    public string platPrefabName;
    public int[] data;
}
