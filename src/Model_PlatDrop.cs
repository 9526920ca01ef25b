/*
 * A falling copy of a plat. ActiveDrop tints and launches every part, and a part calls Remove to
 * return it to MPlug.Pool once faded.
 */
using System.Collections.Generic;
using UnityEngine;

public class Model_PlatDrop : MonoBehaviour
{
    [SerializeField] private Model_PlatDropPart[] m_Parts;

    public void ActiveDrop(Color color)
    {
        for(int i =m_Parts.Length - 1; i >= 0; i--)
        {
            m_Parts[i].color = color;
            m_Parts[i].ActiveDrop();
        }
    }

    public void Remove()
    {
        MPlug.Pool.Remove(gameObject);
    }

}
