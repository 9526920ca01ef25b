/*
 * One piece of a falling plat. ActiveDrop resets its pose and transparency and pushes it away with
 * physics. FixedUpdate then fades it and, once it is fully transparent, tells the owning
 * Model_PlatDrop to remove itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class Model_PlatDropPart : MonoBehaviour
{
    [SerializeField] private Model_PlatDrop m_Plat;
    [SerializeField] private Vector3 m_CorePosition;
    [SerializeField] private float m_CoreRotation;
    [SerializeField] private Rigidbody m_Rigidbody;
    [SerializeField] private MeshRenderer m_MeshRenderer;
    public Color color { set => m_MeshRenderer.material.color = value; }
    public bool isActive;
    private float m_Fade;
    public void ActiveDrop()
    {
        transform.localPosition = m_CorePosition;
        transform.localEulerAngles = new Vector3(-90, m_CoreRotation, 0);
        transform.localScale = Vector3.one;
        m_Fade = 1;
        m_MeshRenderer.material.SetFloat("_Transparency", m_Fade);
        // Sleep, zero velocity and wake clear motion left from an earlier use before the new push,
        // which mixes right and forward at 50 and 150 times removeEffectDropForce.
        m_Rigidbody.Sleep();
        m_Rigidbody.velocity = Vector3.zero;
        m_Rigidbody.WakeUp();
        float force = ValueManager.Instance.removeEffectDropForce;
        Vector3 direction = transform.right * force * 50 + transform.forward * force * 150;
        m_Rigidbody.AddForce(direction);

        isActive = true;
    }

    private void FixedUpdate()
    {
        if (m_Plat == null || !isActive) return;
     
        // The fade speeds up as it goes: 0.2 per second down to 0.7, 0.6 per second down to 0.5,
        // then 1.5 per second. From 1 it takes about 1.5 + 0.33 + 0.33 seconds.
        if (m_Fade >= 0.7f)
        {
            m_Fade -= 0.2f * Time.fixedDeltaTime;
        }
        else if(m_Fade >= 0.5f)
        {
            m_Fade -= 0.6f * Time.fixedDeltaTime;
        }
        else
        {
            m_Fade -= 1.5f * Time.fixedDeltaTime;
        }
        m_Fade = Mathf.Clamp01(m_Fade);
        m_MeshRenderer.material.SetFloat("_Transparency", m_Fade);
        if (m_Fade <= 0)
        {
            isActive = false;
            m_Plat.Remove();
        }
    }
}
