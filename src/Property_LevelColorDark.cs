/*
 * Serializable dark palette for a level, like Property_LevelColor, with a special background
 * sprite added.
 */
using UnityEngine;

[System.Serializable]
public class Property_LevelColorDark 
{
    public Color nextLevelBallColor { get; set; }
    public Color level;
    public Color ball;
    public Color glass;
    public Color bg;
    public Color Frontbg;
    public Sprite specialBg;
}
