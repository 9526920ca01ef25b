using MPlug;
using UnityEngine;

/// <summary>
/// A layer of bubbles that MainLogic shows and hides. Its Model_Bubble children rise while it is
/// shown.
/// </summary>
public class UI_Bubbles<T> : MSingletonComponent<T> where T : UI_Bubbles<T>
{
    [SerializeField]
    private Model_Bubble[] m_Bubbles;

    /// <summary>
    /// Model_Bubble.Update needs Init first; OnEnable runs before their next Update.
    /// </summary>
    private void OnEnable()
    {
        if (m_Bubbles == null) return;
        for (int i = 0; i < m_Bubbles.Length; i++)
        {
            m_Bubbles[i].Init();
        }
    }
}
