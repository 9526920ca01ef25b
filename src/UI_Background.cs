using MPlug;
using UnityEngine;

/// <summary>
/// The background camera; its clear colour is the level's background colour.
/// </summary>
public class UI_Background : MSingletonComponent<UI_Background>
{
    [SerializeField]
    private Camera m_Camera;

    private LevelType m_LevelType;

    public Camera myCamera
    {
        get
        {
            return m_Camera;
        }
    }

    public Color color
    {
        get
        {
            return m_Camera.backgroundColor;
        }
        set
        {
            m_Camera.backgroundColor = value;
        }
    }

    public void ChangeLevelType(LevelType type)
    {
        m_LevelType = type;
    }
}
