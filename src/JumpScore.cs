/*
 * Shows a score popup that pops in, rises, fades out and then hands itself to MPlug.Pool. Each
 * Show call restarts the animation. A static timestamp and counter, shared by all popups, offset
 * popups shown less than 0.2 real seconds apart so that a quick run of scores does not stack on
 * one spot.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JumpScore : MonoBehaviour
{
    private Text m_ScoreText;
    private Tween m_Tween;
    private Tween m_FadeTween;

    /// <summary>
    /// Static, so the 0.2-second streak check spans every JumpScore instance, not just this one.
    /// </summary>
    private static float m_LastJumpTime;
    private static int m_ContinueJumpNum;

    private void OnEnable()
    {
        if (m_ScoreText == null)
        {
            m_ScoreText = GetComponent<Text>();
        }
    }

    public void Show(int score)
    {
        if (m_Tween != null)
        {
            m_Tween.Kill();
        }
        if (m_FadeTween != null)
        {
            m_FadeTween.Kill();
        }
        // A score of 0 is shown as the word Perfect, passed through LanguageMananger, instead of a
        // number.
        if (score == 0)
        {
            m_ScoreText.text = "Perfect";
            LanguageMananger.Get(m_ScoreText, "Perfect", -1);
        }
        else
        {
            m_ScoreText.text = "+" + score;
        }

        

        // A duration of 0 sets alpha back to 1 at once, undoing the fade-out left on a reused
        // popup.
        m_ScoreText.DOFade(1, 0);
        this.transform.localScale = Vector3.zero;

        // Each rapid call adds to the current position, so the third popup in a streak (counter 2)
        // moves by 20 on x and y, or 160 up for Perfect.
        if (Time.realtimeSinceStartup - m_LastJumpTime < 0.2f)
        {
            m_ContinueJumpNum++;
            int offX = m_ContinueJumpNum * 10;
            int offY = m_ContinueJumpNum * 10;


            if (score == 0)
            {
                this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + m_ContinueJumpNum * 80, this.transform.localPosition.z);
            }
            else
            {
                this.transform.localPosition = new Vector3(this.transform.localPosition.x + offX, this.transform.localPosition.y + offY, this.transform.localPosition.z);
            }
            
            
        }
        else
        {
            m_ContinueJumpNum = 0;
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z);
        }
        m_LastJumpTime = Time.realtimeSinceStartup;

        m_Tween = this.transform.DOScale(1, 0.6f).SetUpdate(true)
            .SetEase(Ease.OutBack).OnComplete(delegate ()
            {
                // m_Tween now holds the rise tween so that a new Show can kill it. Both tweens run
                // on unscaled time.
                m_Tween = this.transform.DOLocalMoveY(this.transform.localPosition.y + 150, 1).SetUpdate(true);
                m_FadeTween = m_ScoreText.DOFade(0, 1).SetUpdate(true)
                .SetEase(Ease.OutQuart).OnComplete(delegate ()
                {
                    MPlug.Pool.Remove(gameObject);

                });
            });
        
    }
}
