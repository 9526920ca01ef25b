/*
 * Serializable palette with an id and a background sprite, without a next-level ball colour.
 */
using UnityEngine;

[System.Serializable]
public class Property_LevelColorSpecial


{
    public int id;
    public Color level;
    public Color ball;
    public Color glass;
   
    public Color bg;
    public Color Frontbg;
    public Sprite specialBg;
    

}
