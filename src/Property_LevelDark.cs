using System;
using UnityEngine;

[Serializable]
public class Property_LevelDark
{
    /// <summary>
    /// Unity serializes public fields but not auto-properties, so this value isn't saved with the
    /// others.
    /// </summary>
    public Color nextLevelBallColor { get; set; }
    public Color level;
    public Color ball;
    public Color glass;
    public Color bg;
    public Color Frontbg;
    public Sprite specialBg;
}
