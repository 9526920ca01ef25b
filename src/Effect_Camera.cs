/*
 * Holds three Colorful camera effects, which are all disabled at Awake. It exposes the most
 * recently awakened instance through the static Instance. StartChallenge reads a challenge type
 * for level + 1 from G. Type 0 turns every effect off, type 1 enables one random effect, and any
 * other value enables two, leaving one random effect off.
 */
using UnityEngine;


public class Effect_Camera : MonoBehaviour
{

    [SerializeField]
    private Colorful.Pixelate m_Pixelate;
    [SerializeField]
    private Colorful.AnalogTV m_AnalogTV;
    [SerializeField]
    private Colorful.Wiggle m_Wiggle;

    public static Effect_Camera Instance;
    void Awake()
    {
        Instance = this;
        m_Pixelate.enabled = false;
        m_AnalogTV.enabled = false;
        m_Wiggle.enabled = false;
    }

    public void StartChallenge(int level)
    {
        int challengeType = G.GetChallengeType(level + 1);
        if (challengeType == 0)
        {
            m_Pixelate.enabled = false;
            m_AnalogTV.enabled = false;
            m_Wiggle.enabled = false;
        }
        else if(challengeType == 1)
        {
            // The integer Random.Range excludes its upper bound, so index is 0, 1 or 2 and exactly
            // one effect is enabled.
            int index = Random.Range(0, 3);
            m_Pixelate.enabled = index == 0;
            m_AnalogTV.enabled = index == 1;
            m_Wiggle.enabled = index == 2;
        }
        else
        {
            int index = Random.Range(0, 3);
            // Each case turns off exactly one effect and enables the other two.
            switch (index)
            {
                case 0:
                    m_Pixelate.enabled = false;
                    m_AnalogTV.enabled = true;
                    m_Wiggle.enabled = true;
                    break;
                case 1:
                    m_Pixelate.enabled = true;
                    m_AnalogTV.enabled = false;
                    m_Wiggle.enabled = true;
                    break;
                case 2:
                    m_Pixelate.enabled = true;
                    m_AnalogTV.enabled = true;
                    m_Wiggle.enabled = false;
                    break;
            }
        }
    }
}
