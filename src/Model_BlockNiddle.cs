/*
 * Drives a spike obstacle that either stays flat at height zero or cycles up and down on its own.
 * Init must run first: it links every hit part back to this block and picks which hit parts are
 * active. For moving spikes it also seeds a random delay, start height and direction. OnUpdate
 * then runs a small state machine (initial wait, hold at the top, hide at the bottom, then rise or
 * fall) on unscaled time, so Time.timeScale does not change its pace.
 */
using UnityEngine;
using DG.Tweening;

public class Model_BlockNiddle : Model_Block
{
    [SerializeField]
    private Transform[] m_Parts;
    [SerializeField]
    private Model_BlockNiddlePart[] m_HitParts;
    //下面的障碍物是否隐藏
    private bool m_IsHide;
    //上或下
    private bool m_IsUp;

    private bool m_IsMoveNiddle;

    private float m_Height = -9;
    private float m_HideTime;
    private float m_OnTopTime;
    private float m_WaitTime;

    public float height
    {
        get { return m_Height; }
        set
        {
            // Only the stored value is clamped, so the top and bottom checks in OnUpdate compare
            // against a bounded height.
            m_Height = Mathf.Clamp(value, 0, ValueManager.Instance.niddleUpHeight);
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                m_Parts[i].localPosition = new Vector3(0, value, 0);
            }
        }
    }

    public void Init(bool isMove)
    {
        int i;
        for(i = m_HitParts.Length - 1; i >= 0; i--)
        {
            m_HitParts[i].block = this;
        }
        m_IsMoveNiddle = isMove;
        m_HideTime = 0;
        m_OnTopTime = 0;
        if (!m_IsMoveNiddle)
        {
            height = 0;
            for (i = m_HitParts.Length - 1; i >= 0; i--)
            {
                m_HitParts[0].gameObject.SetActive(true);
                m_HitParts[1].gameObject.SetActive(false);
                if (G.isEggMode)
                {
                    m_HitParts[2].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            for (int j = m_HitParts.Length - 1; j >= 0; j--)
            {
                m_HitParts[0].gameObject.SetActive(false);
                m_HitParts[1].gameObject.SetActive(true);
                if (G.isEggMode)
                {
                    m_HitParts[2].gameObject.SetActive(true);
                }
            }
            // A random start delay of up to 4.5 seconds spreads moving spikes so they do not all
            // cycle in step.
            m_WaitTime = UnityEngine.Random.Range(0, 4.5f);
            float startHeight = UnityEngine.Random.Range(0, ValueManager.Instance.niddleUpHeight);
            // With niddleUpHeight 0.3, a start below 0.06 is snapped to 0 and hidden, 0.06 to 0.18
            // starts rising, and above 0.18 starts falling.
            m_IsHide = startHeight < ValueManager.Instance.niddleUpHeight * 0.2f;
            if (m_IsHide)
            {
                startHeight = 0;
            }
            height = startHeight;
            if (!m_IsHide)
            {
                m_IsUp = startHeight <= ValueManager.Instance.niddleUpHeight * 0.6f;
            }
        }
    }

    public override void Show()
    {
        isTrigger = false;
        this.transform.localScale = new Vector3(1, 0, 1);
        this.transform.DOScaleY(1, 0.5f).SetEase(Ease.OutCirc).SetUpdate(true).OnComplete(() =>
        {
        });
    }

	public override void Hide()
	{
        isTrigger = false;
        this.transform.DOScaleY(0, 0.3f).SetEase(Ease.InCirc).SetUpdate(true).OnComplete(()=> {
            Remove();
        });
    }

    protected override void OnUpdate()
    {
        if (!m_IsMoveNiddle)
            return;
        if(m_WaitTime > 0)
        {
            // Unscaled time, like the tweens' SetUpdate(true), keeps the cycle independent of the
            // timeScale set in ValueManager.
            m_WaitTime -= Time.unscaledDeltaTime;
            if (m_WaitTime > 0)
                return;
        }
        // Reaching the top leaves m_IsUp true with a hold time of twice the hide time. Only when
        // that runs out does the spike turn to fall, and it starts falling in the same frame.
        if (m_IsUp && m_OnTopTime > 0)
        {
            m_OnTopTime -= Time.unscaledDeltaTime;
            if(m_OnTopTime <= 0)
            {
                m_OnTopTime = 0;
                m_IsUp = false;
            }
            else
            {
                return;
            }
        }
        if (m_IsHide)
        {
            m_HideTime += Time.unscaledDeltaTime;
            if (m_HideTime >= ValueManager.Instance.blockNiddleHideTime)
            {
                m_HideTime = 0;
                m_IsHide = false;
                m_IsUp = true;
            }
            if (m_IsHide)            
                return;
        }
        // Speed is in units per second, so with speed 10 and height 0.3 a full rise takes about
        // 0.03 seconds.
        height += (m_IsUp ? 1 : -1) * Time.unscaledDeltaTime * ValueManager.Instance.blockNiddleUpSpeed;
        if(m_IsUp && height >= ValueManager.Instance.niddleUpHeight)
        {
            height = ValueManager.Instance.niddleUpHeight;
            m_OnTopTime = ValueManager.Instance.blockNiddleHideTime * 2;
        }
        else if(!m_IsUp && height <= 0)
        {
            height = 0;
            m_IsHide = true;
            m_HideTime = 0;
            m_IsUp = true;
        }
    }
}
