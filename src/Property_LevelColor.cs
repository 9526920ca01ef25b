/*
 * Serializable colours for a level; the nextLevelBallColor property is skipped by Unity
 * serialization.
 */
using UnityEngine;
[System.Serializable]
public class Property_LevelColor
{
    public Color nextLevelBallColor { get; set; }
    public Color level;
    public Color ball;
    public Color glass;
    public Color bg;
    public Color Frontbg;
}
