/*
 * Bobs this transform's local Y between -m_Hightest and +m_Hightest around the local origin at
 * m_Speed units per second. It starts after a random delay of up to 5 seconds, in a random
 * direction. Unscaled delta time keeps it moving even when Time.timeScale is 0.
 */
using UnityEngine;

public class Effect_MoveSlowly : MonoBehaviour
{
    [SerializeField]
    private float m_Hightest = 1;

    [SerializeField]
    private float m_Speed = 0.2f;

    private float m_WaitTime;
    private Vector3 m_CorePosition;
    private bool m_MoveUp;

    private Transform m_Trans;
    void Awake()
    {
        m_MoveUp = Random.Range(0, 1f) < 0.5f;
        m_CorePosition = Vector3.zero;
        m_WaitTime = Random.Range(0, 5f);
        m_Trans = this.transform;
        // X and Z are also forced to the origin every frame.
        m_Trans.localPosition = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_WaitTime > 0)
        {
            m_WaitTime -= Time.unscaledDeltaTime;
            if (m_WaitTime > 0)
            {
                return;
            }
        }

        float height = m_Trans.localPosition.y;
        height += (m_MoveUp ? 1 : -1) * m_Speed * Time.unscaledDeltaTime;
        // On reaching a limit, the height is clamped there and the direction reverses. With speed
        // 0.2 and height 1, moving from the centre to the top takes 5 seconds.
        if(m_MoveUp && height >= m_CorePosition.y + m_Hightest)
        {
            m_MoveUp = false;
            height = m_CorePosition.y + m_Hightest;
        }
        else if(!m_MoveUp && height <= m_CorePosition.y - m_Hightest)
        {
            m_MoveUp = true;
            height = m_CorePosition.y - m_Hightest;
        }
        m_Trans.localPosition = new Vector3(m_CorePosition.x, height, m_CorePosition.z);
    }
}
