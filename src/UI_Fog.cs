using MPlug;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Front fog image tinted with the level's front colour. The dark levels hide it.
/// </summary>
public class UI_Fog : MSingletonComponent<UI_Fog>
{
    [SerializeField]
    private Image m_Image;

    public Color color
    {
        get
        {
            return m_Image.color;
        }
        set
        {
            m_Image.color = value;
        }
    }
}
