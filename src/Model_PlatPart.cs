using UnityEngine;

public class Model_PlatPart : MonoBehaviour
{
    public Model_Plat plat;
    private MeshRenderer m_Mesh;
    /// <summary>
    /// The renderer is fetched on first use, so the getter and setters work without any set-up call. Reading
    /// material gives this renderer its own copy, so parts sharing an asset are tinted separately.
    /// </summary>
    public Material material {
        set {
            if (m_Mesh == null)
            {
                m_Mesh = transform.GetComponent<MeshRenderer>();
            }
            m_Mesh.material = value;
        }
    }

    public Color color
    {
        get {
            if (m_Mesh == null)
            {
                m_Mesh = transform.GetComponent<MeshRenderer>();
            }
            return m_Mesh.material.color;
        }
        set {
            if (m_Mesh == null)
            {
                m_Mesh = transform.GetComponent<MeshRenderer>();
            }
            m_Mesh.material.color = value;
        }
    }

}
