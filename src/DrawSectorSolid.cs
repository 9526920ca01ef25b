/*
 * Builds a ring of flat sector meshes, adding one every 0.05 seconds. Each sector is a triangle
 * fan from m_Target's local position out to an arc of radius m_Radius spanning m_Degree. It is
 * rotated by its index times m_Degree around Y and colored red or blue by index parity. This
 * object is tilted -90 degrees on X after the last sector.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
public class DrawSectorSolid : MonoBehaviour
{
    void Start()
    {
        // For 15 degrees this gives 24 sectors; for 25 degrees, 14.4 floors to 14, so part of the
        // circle stays empty.
        int count = Mathf.FloorToInt(360 / m_Degree);
        StartCoroutine(Create(count));
    }

    private IEnumerator Create(int count)
    {
        for(int i = 0 ; i < count; i++)
        {
            ToDrawSectorSolid(i).localEulerAngles = new Vector3(0, i * m_Degree, 0);
            yield return new WaitForSeconds(0.05f);
        }
        // The tilt is applied only after the loop has created every sector.
        this.transform.localEulerAngles = new Vector3(-90, 0, 0);
    }
    [SerializeField]
    private float m_Degree = 15;
    [SerializeField]
    private Transform m_Target;
    private float m_Radius = 3;
    [HideInInspector]
    public GameObject go;
    [HideInInspector]
    public MeshFilter mf;
    [HideInInspector]
    public MeshRenderer mr;
    [HideInInspector]
    public Shader shader;

    #region method
    GameObject CreateMesh( List<Vector3> vertices,int index)
    {
        
        Mesh newMesh = new Mesh();

        int[] triangles;
        // A fan of n vertices makes n - 2 triangles; the apex plus 101 arc points gives 100.
        int triangleCount = vertices.Count-2;
        triangles = new int[3 * triangleCount];
        for(int i =0;i < triangleCount; i++)
        {
            // Every triangle starts at vertex 0, the apex, and joins two neighbouring arc points.
            triangles[3 * i] = 0;
            triangles[3 * i + 1] = i + 1;
            triangles[3 * i + 2] = i + 2;
        }

        // go, mf and mr are overwritten on each call, so after Create finishes they refer to the
        // last sector built.
        go = new GameObject("mesh");
        go.transform.SetParent(m_Target.parent);
        go.transform.localPosition = new Vector3(0, 0.1f, 0);
        mf = go.AddComponent<MeshFilter>();
        mr = go.AddComponent<MeshRenderer>();
        shader = Shader.Find("Unlit/Color");

        newMesh.vertices = vertices.ToArray();
        newMesh.triangles = triangles;
        mf.mesh = newMesh;
        mr.material.shader = shader;
        // Even indices are red and odd ones blue, so neighbouring sectors alternate.
        mr.material.color = index % 2 == 0 ? Color.red : Color.blue;
        return go;
    }

    public Transform ToDrawSectorSolid(int index)
    {
        int seg = 100;
        float per = m_Degree / seg;
        Vector3 direction = m_Target.forward;
        List<Vector3> list = new List<Vector3>();
        // Vertex 0 is the apex; each arc point below is offset from this same position.
        list.Add(m_Target.localPosition);
        // Produces 101 arc points; for 15 degrees they run from -7.5 to 7.5.
        for (int i = 1; i < seg+2; i++)
        {
            Vector3 point = Quaternion.Euler(0, -m_Degree / 2+per*(i-1), 0) * direction * m_Radius;
            point = point + m_Target.localPosition;
            list.Add(point);
        }
        return  CreateMesh(list,index).transform;
    }
    #endregion
}
