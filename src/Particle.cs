/*
 * A particle effect that recolours and replays itself. When m_ActiveTime is above 0, it
 * deactivates itself that many seconds after being shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Particle : MonoBehaviour
{
    [SerializeField] private ParticleSystem[] m_Particles;
    [SerializeField] private float m_ActiveTime = 1.5f;
    public void Show(Color color)
    {
        for (int i = 0; i < m_Particles.Length; i++)
        {
            m_Particles[i].Stop();
            var main = m_Particles[i].main;
            main.startColor = color;
        }

        // If already active, the timer restarts and the systems play again. If inactive,
        // activating it runs OnEnable, which starts the timer.
        if (gameObject.activeSelf)
        {
            StopAllCoroutines();
            if (m_ActiveTime > 0)
            {
                StartCoroutine("Remove");
            }
            for (int i = 0; i < m_Particles.Length; i++)
            {

                m_Particles[i].Play();
            }
        }
        else
        {
            gameObject.SetActive(true);
        }
    }

    private void OnEnable()
    {
        StopAllCoroutines();
        if (m_ActiveTime > 0)
        {
            StartCoroutine("Remove");
        }
    }

    private void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator Remove()
    {
        yield return new WaitForSeconds(m_ActiveTime);
        gameObject.SetActive(false);
    }

}
