/*
 * Shakes a camera by jittering its viewport rect. Setting shake to true starts a timed run, and
 * Update counts it down in unscaled time, so the shake still runs when the time scale is zero.
 * When the time runs out, InitData restores the full rect and clears the flag, ready for the next
 * run.
 */
using UnityEngine;
using MPlug;

public class Effect_ScreenShake : MSingletonComponent<Effect_ScreenShake>
{
    [SerializeField]
    private float m_ShakeDelta = 0.06f;

    [SerializeField]
    private float m_ShakeTime = 0.6f;

    /// <summary>
    /// Set true by callers to start a shake; InitData resets it to false at the end of each run.
    /// </summary>
    [HideInInspector]
    public bool shake = false;
    private float shakeTime = 0.0f;
    private float frameTime = 0.0f;
    private float shakeDelta = 0.0f;
    private float countTime = 0.0f;



    private Camera m_Camera;

    private void InitData()
    {
        m_Camera.rect = new Rect(0, 0, 1, 1);
        shakeTime = m_ShakeTime;
        // The rect is re-randomized at most about every 0.017 s, roughly once per frame at 60 fps.
        frameTime = 0.017f;
        shakeDelta = m_ShakeDelta;
        countTime = 0.0f;
        shake = false;
    }

    void Start()
    {
        if (m_Camera == null)
        {
            m_Camera = GetComponent<Camera>();
        }
        InitData();
    }

    // 震动更新
    void Update()
    {
        if (shake)
        {
            if (shakeTime > 0)
            {
                shakeTime -= Time.unscaledDeltaTime;

                if (shakeTime <= 0)
                {
                    InitData();
                }
                else
                {
                    // 当前的震动幅度
                    countTime += Time.unscaledDeltaTime;
                    if (countTime >= frameTime)
                    {
                        countTime = 0;
                        // The x and y offsets each fall in [-shakeDelta, shakeDelta]; with the
                        // default 0.06, the viewport moves by up to 6% of the screen either way.
                        m_Camera.rect = new Rect(shakeDelta * (-1f + 2f * Random.value), shakeDelta * (-1f + 2f * Random.value), 1, 1);
                    }
                }

            }
        }
    }
}
