/*
 * Controls the falling ball: its physics state, ground shadow, color, and what happens on each
 * collision. FixedUpdate casts a ray down every physics step and stores m_Hit and m_HitPlat, which
 * ShowHitEffect and OnHit read later. Each collision passes a short debounce in OnCollisionEnter.
 * OnHit then branches on the hit tag to bounce, fail, finish the level or break a pass plat.
 * Bounces and breaks go through CommonPass, which may advance MainLogic to the next plat, then
 * shows the hit effect and calls Jump.
 */
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using MEC;
using MPlug;
using UnityEngine;

public class Model_Ball : MonoBehaviour
{
    [SerializeField]
    private Texture2D[] m_Textures;
    [SerializeField]
    private Animator m_Animator;
    [SerializeField]
    private MeshRenderer m_Mesh;
    [SerializeField]
    private MeshRenderer m_MeshRabbit;
    [SerializeField]
    private Particle m_Bomb;
    [SerializeField]
    private Particle m_HitEffect;
    [SerializeField]
    private Particle m_Implode;
    [SerializeField]
    private TrailRenderer m_Tail;
    [SerializeField]
    private Transform m_Shadow;

    private Model_Plat m_HitPlat;
    private RaycastHit m_Hit;
    private Rigidbody m_Rigidbody;
    private bool m_isDropping;
    private float m_LastHitTime;
    /// <summary>
    /// Set in Awake, so the last Model_Ball to wake becomes the shared instance.
    /// </summary>
    public static Model_Ball Instance;
    private Ray ray;
    /// <summary>
    /// This is the offset above a plat's transform y that places the shadow and the bomb effect. It
    /// stays NaN until Awake reads it from ValueManager.
    /// </summary>
    private float m_PlatHeight = float.NaN;
    private Color m_Color = Color.white;

    public int combo { get; set; }

    public Color color
    {
        get
        {
            return m_Color;
        }

        set
        {
            // An equal color returns early, so the material and trail are not rewritten on every
            // assignment.
            if (m_Color == value)
            {
                return;
            }

            //// 目前只是让全部颜色保持一致，理论上刷新两个颜色对循环有要求
            m_Color = value;
            m_Mesh.material.SetColor("_Color", m_Color);
            m_Tail.startColor = m_Color;
            // The trail fades from the full color to the same RGB at zero alpha.
            m_Tail.endColor = new Color(m_Color.r, m_Color.g, m_Color.b, 0f);
            m_Mesh.material.color = m_Color;
        }
    }

    public GameObject ball
    {
        get
        {
            return m_Mesh.gameObject;
        }
    }

    public GameObject rabbit
    {
        get
        {
            return m_MeshRabbit.gameObject;
        }
    }

    /// <summary>
    /// 睡眠中
    /// </summary>
    public bool sleep
    {
        get
        {
            return m_Rigidbody.IsSleeping();
        }

        set
        {
            if (m_Tail != null)
            {
                m_Tail.gameObject.SetActive(!value);
            }

            // Setting sleep to true also zeroes velocity and clears m_isDropping, so StartToDrop
            // can run again afterwards.
            if (value == true)
            {
                m_Rigidbody.Sleep();
                m_Rigidbody.velocity = Vector3.zero;
                m_isDropping = false;
            }
            else
            {
                m_Rigidbody.WakeUp();
            }

            // The body stays kinematic while asleep, so gravity does not move it until sleep is
            // set to false.
            m_Rigidbody.isKinematic = value;
        }
    }

    public void StartToDrop()
    {
        // Repeated calls while already dropping are ignored, so combo and the hit timer are reset
        // only once per drop.
        if (m_isDropping)
        {
            return;
        }

        m_isDropping = true;
        this.sleep = false;
        this.combo = 0;
        // Seeding the timer here means any collision within 0.01 s of the drop start is discarded
        // by OnCollisionEnter.
        m_LastHitTime = Time.realtimeSinceStartup;
    }

    void Awake()
    {
        Instance = this;
        m_Rigidbody = this.GetComponent<Rigidbody>();
        m_isDropping = false;
        this.sleep = true;
        // ValueManager.Instance must already exist when this Awake runs.
        m_PlatHeight = ValueManager.Instance.platHeight;
    }

    void FixedUpdate()
    {
        //// 根据不同情况Assert一些东西
        if (!G.isGameOver)
        {
            // The ray is 10 units long, and with no hit the shadow is hidden. m_Hit is refreshed
            // only on a hit, so otherwise it keeps its previous value.
            ray = new Ray(this.transform.position, Vector3.down);
            if (Physics.Raycast(ray, out m_Hit, 10))
            {
                UpdateShadowEffect();
            }
            else
            {
                m_Shadow.gameObject.SetActive(false);
            }
        }

        //// 速度Assert
        float maxSpeed = ValueManager.Instance.ballMaxSpeed;
        // Horizontal velocity is always zeroed and vertical speed is clamped to plus or minus
        // ballMaxSpeed. For example, with a maximum of 10, a velocity of -14 becomes -10.
        m_Rigidbody.velocity = new Vector3(0, Mathf.Clamp(m_Rigidbody.velocity.y, -maxSpeed, maxSpeed), 0);
    }

    void DrawTestLine()
    {
        var pos = this.transform.position;
        Debug.DrawLine(pos, pos + ray.direction * 10, Color.red);
    }

    void UpdateShadowEffect()
    {
        if (!m_Shadow.gameObject.activeSelf)
        {
            m_Shadow.gameObject.SetActive(true);
        }

        // The collider below the ball must carry either a plat part or a block part. A block part
        // resolves to its plat through its block.
        if (m_Hit.transform.GetComponent<Model_PlatPart>() == null)
        {
            m_HitPlat = m_Hit.transform.GetComponent<Model_BlockPart>().block.plat;
        }
        else
        {
            m_HitPlat = m_Hit.transform.GetComponent<Model_PlatPart>().plat;
        }

        // The shadow sits 0.01 above the plat surface height so it lies just over the top face.
        float posY = m_HitPlat.transform.position.y + m_PlatHeight + 0.01f;
        float distance = m_Hit.distance;
        m_Shadow.position = new Vector3(m_Hit.point.x, posY, m_Hit.point.z);
        // The shadow keeps full size within 0.3 units, then shrinks by 0.2 per extra unit, capped
        // at 0.5. Distance 1.8 gives eff 0.3 and scale (0.7, 1, 0.7). Distance 3.0 gives 0.54,
        // which clamps to 0.5.
        if (distance <= 0.3f)
        {
            m_Shadow.localScale = Vector3.one;
        }
        else
        {
            float eff = Mathf.Abs(distance - 0.3f) * 0.2f;
            eff = Mathf.Clamp(eff, 0, 0.5f);
            m_Shadow.localScale = new Vector3(1 - eff, 1, 1 - eff);
        }
    }

    public void ActiveDropPlat(Vector3 position, bool isPerfect)
    {
        Color platColor = Color.white;
        // In egg mode, even depths drop white and odd depths use the level color. Otherwise every
        // fifth level that is not a tenth uses the dark color. G.level 4 gives 5, which is dark;
        // G.level 9 gives 10, which uses the normal color.
        if (G.isEggMode)
        {
            if (MainLogic.GetInstance().currentDeep % 2 == 0)
            {
                platColor = Color.white;
            }
            else
            {
                platColor = MainLogic.GetInstance().levelColor.level;
            }
        }
        else
        {
            if ((G.level + 1) % 10 != 0 && (G.level + 1) % 5 == 0)
            {
                platColor = MainLogic.GetInstance().levelColorDark.level;
            }
            else
            {
                platColor = MainLogic.GetInstance().levelColor.level;
            }
        }

        // Both pooled objects are positioned after spawning and share the chosen color.
        var platDrop = Pool.Spawn("Plat_Drop").GetComponent<Model_PlatDrop>();
        platDrop.transform.position = position;
        platDrop.ActiveDrop(platColor);

        var circleEffect = Pool.Spawn("Effect_CirleGet").GetComponent<Effect_RemovePlat>();
        circleEffect.Trigger(isPerfect, platColor);
        circleEffect.transform.position = position;
        circleEffect.transform.SetParent(GameManager.Instance.layerEffect);
    }

    IEnumerator<float> StartDropPlat(Vector3 position, bool isPerfect)
    {
        Color platColor = Color.white;
        if ((G.level + 1) % 10 != 0 && (G.level + 1) % 5 == 0)
        {
            platColor = MainLogic.GetInstance().levelColorDark.level;
        }
        else
        {
            platColor = MainLogic.GetInstance().levelColor.level;
        }

        var platDrop = Pool.Spawn("Plat_Drop").GetComponent<Model_PlatDrop>();
        platDrop.transform.position = position;
        platDrop.ActiveDrop(platColor);
        // This matches ActiveDropPlat without the egg-mode rule, but delays the ring effect by
        // 0.15 s. As a MEC coroutine, it runs only when started through Timing.
        yield return Timing.WaitForSeconds(0.15f);

        var circleEffect = Pool.Spawn("Effect_CirleGet").GetComponent<Effect_RemovePlat>();
        circleEffect.Trigger(isPerfect, platColor);
        circleEffect.transform.position = position;
        circleEffect.transform.SetParent(GameManager.Instance.layerEffect);
    }

    public void ShowHitEffect()
    {
        if (m_Tail != null)
        {
            m_Tail.Clear();
        }

        // This reads m_HitPlat and m_Hit from the latest ray hit in UpdateShadowEffect and places
        // the bomb on the plat surface at the hit's x and z.
        float posY = m_HitPlat.transform.position.y + m_PlatHeight;
        m_Bomb.transform.position = new Vector3(m_Hit.point.x, posY, m_Hit.point.z);
        m_Bomb.Show(m_Color);
    }

    public void Jump(bool onlyJump = true, bool isSuperJump = false)
    {
        // A bounce or super jump zeroes velocity and plays the hit animation before force is
        // applied. A plain pass, with both flags false, instead pushes down at half the maximum
        // speed and gets no upward force.
        if (onlyJump || isSuperJump)
        {
            m_Animator.SetTrigger("HitPanelTrigger");
            m_Rigidbody.Sleep();
            m_Rigidbody.velocity = Vector3.zero;
            m_Rigidbody.WakeUp();
            if (m_Tail != null)
            {
                m_Tail.Clear();
            }
        }
        else
        {
            m_Rigidbody.velocity = Vector3.down * ValueManager.Instance.ballMaxSpeed * 0.5f;
        }

        // The upward force is ballJumpForce times 100 for a normal bounce and times 2000 for a
        // super jump, which is twenty times stronger.
        if (!isSuperJump && onlyJump)
        {
            m_Rigidbody.AddForce(Vector3.up * ValueManager.Instance.ballJumpForce * 100);
        }
        else if (isSuperJump)
        {
            m_Rigidbody.AddForce(Vector3.up * ValueManager.Instance.ballJumpForce * 2000);
        }
    }

    void ShowFailPanel()
    {
        PanelManager.Show("Panel_Fail");
    }

    void ShowEndPanel()
    {
        PanelManager.Show("Panel_End");
    }

    IEnumerator<float> GoNextLevel()
    {
        // This MEC coroutine waits 0.5 s before advancing the level.
        yield return Timing.WaitForSeconds(0.5f);
        MainLogic.GetInstance().NextLevel();
    }

    void OnHit(string hitTag, Transform hitTrans){
		// After game over, only a finish-plat hit matters. If the next level is not being entered,
		// the ball just bounces. Otherwise the finish plat is removed and the next level starts.
		if (G.isGameOver){
			if (hitTag == G.TAG_PLAT_FINISH){
   
				if (!MainLogic.GetInstance().isGoNextLevel){
					AudioController.Play("HitPlat");
					CommonPass(true);
					return;
				}
				m_Hit.transform.GetComponent<Model_PlatPart>().plat.Remove();
				AudioController.Play("Hit_Glass_1");
				MainLogic.GetInstance().NextLevel();
			}
			return;
		}
		
		
	// During a super pass, any non-finish hit hands control to SuperMove and skips all other
	// handling, including blocks.
	if (hitTag != G.TAG_PLAT_FINISH){
	
			if (MainLogic.GetInstance().isSuperPass){
				MainLogic.GetInstance().SuperMove();
				return;
			}
		}
		
	// For tags containing the block tag, the trigger variant bounces and the plain block tag ends
	// the game. Any other tag containing it reaches the return below with no effect.
	if (hitTag.Contains(G.TAG_BLOCK)){
			if (hitTag == G.TAG_BLOCK_TRIGGER){
				hitTrans.GetComponent<Model_BlockPart>().Trigger();
				CommonPass(true);
				AudioController.Play("HitPlat");
				return;
			}
			if (hitTag == G.TAG_BLOCK){

				// Game over is set and the ball put to sleep first, so FixedUpdate skips the
				// shadow ray and the body turns kinematic.
				G.isGameOver = true;
				this.sleep = true;
				int deep = MainLogic.GetInstance().currentDeep;
				int level = MainLogic.GetInstance().currentLevel;
				string levelLabel =level.ToString();
				
	if (UmengSDK.Instance)
				{
					// This reports the death level, then a second event by depth bucket (1 to 5, 6
					// to 10, and so on up to 26 to 30). Depths above 30 leave deepEvent empty, so
					// no bucket event is sent. For example, depth 12 reports 11_15.
					UmengSDK.Instance.CountEvent("level_x_dead", "level_x_dead", levelLabel, 10001);	
					string deepEvent = "";
					int deepLabel = 0;
					if (deep <= 5){
						deepEvent = "1_5";
						deepLabel = 10002;
						
					}else if (deep <= 10){
						deepEvent = "6_10";
						deepLabel = 10003;
						
					}else if (deep <= 15){
						deepEvent = "11_15";
						deepLabel = 10004;
						
					}else if (deep <= 20){
						deepEvent = "16_20";
						deepLabel = 10005;
						
					}else if (deep <= 25){
						deepEvent = "21_25";
						deepLabel = 10006;
						
					}else if (deep <= 30){
						deepEvent = "26_30";
						deepLabel = 10007;
						
					}

	if (!string.IsNullOrEmpty(deepEvent))
					{
					UmengSDK.Instance.CountEvent(deepEvent, deepEvent, levelLabel, deepLabel);	
					}
				}

				if (UmengSDK.Instance != null)
				{
					UmengSDK.Instance.FailLevel(G.level);
				}
				Effect_ScreenShake.Instance.shake = true;
				m_HitEffect.Show(Color.red);
				AudioController.Play("fail");
					
	// Remaining revives pick the fail panel; otherwise the end panel is chosen. Either one is
	// shown after 1 s through Invoke by method name.
	if (G.reviveTimes > 0){
					Invoke("ShowFailPanel", 1);
				}else{
						
					Invoke("ShowEndPanel", 1);
				}
                
			}
			return;
		}
	// Non-block hits read the plat from the last ray hit rather than from hitTrans. A missing plat
	// part logs a warning and ignores the hit.
	if (m_Hit.transform.GetComponent<Model_PlatPart>() == null){
			Debug.LogWarning("碰撞取值空了？？" + hitTag + "|" + hitTrans.name);
			return;
		}
		var plat = m_Hit.transform.GetComponent<Model_PlatPart>().plat;
		
	int dropDeep = plat.deep;

	// Only the plat at the current depth counts, so touching any other plat does nothing.
	if (dropDeep != MainLogic.GetInstance().currentDeep){
			return;
		}


	string platTag = m_Hit.transform.tag;
		// Normal and finish plats bounce, while the two pass tags break the plat. On finish, the
		// result is reported to external services and G.level is incremented before the win panel
		// is shown.
		if (platTag != G.TAG_PLAT_PASS && platTag != G.TAG_PLAT_PASS_PERFECT )
	{	
			AudioController.Play("HitPlat");
			CommonPass(true);
			if (platTag == G.TAG_PLAT ){
				return;
			
			}else if (platTag == G.TAG_PLAT_FINISH ){
				G.isGameOver = true;
				if (UmengSDK.Instance != null)
				{
					UmengSDK.Instance.FinishLevel(G.level);
				}
				AndroidManager.GetInstance().BaiduAFPassLevel(G.level);
				AndroidManager.GetInstance().BaiduRankReport(G.score);
				G.level++;
				AudioController.Play("win");
				PanelManager.Show("Panel_Win");
			}
		}else{
			GameManager.Instance.KillTweener();
			if (MainLogic.GetInstance().isSuperPass){
				return;
			}
			bool isJumpBoard = false;

			bool isPerfect = platTag == G.TAG_PLAT_PASS_PERFECT;

			// Perfect hits build combo and score combo plus 1, so the first scores 2 and the next
			// scores 3. The sound index clamps combo into 1 to 4. Reaching perfectCombo resets
			// combo, rotates the plats to zero degrees, locks the world, multiplies timeScale by
			// 1.5 and turns this break into a bounce.
			if (isPerfect)
			{
				combo++;
				MainLogic.GetInstance().AddScore(combo +1);
				MainLogic.GetInstance().AddScore(0);
				int part = Mathf.Clamp(combo, 1, 4);
				AudioController.Play("Hit_Glass_" + part);
				if (combo >= ValueManager.Instance.perfectCombo)
				{
					combo = 0;
					MainLogic.GetInstance().MovePlatToZeroDegree();
					isJumpBoard = true;
					GameManager.Instance.lockTheWorld = true;
					Time.timeScale *= 1.5f;
				}
			}else{
				// A non-perfect pass scores 1 and breaks the combo.
				MainLogic.GetInstance().AddScore(1);
				combo = 0;
				AudioController.Play("Hit_Glass_1");
			}
			plat.Remove();
			ActiveImplodeEffect(plat.transform.position, this.color);

			if (isJumpBoard)
			{
				// Jump(false) inside CommonPass sets a downward velocity. The lines below replace
				// it with a zeroed body and a normal upward bounce.
				CommonPass(false, dropDeep);
				m_Animator.SetTrigger("HitPanelTrigger");
				m_Rigidbody.Sleep();
				m_Rigidbody.velocity = Vector3.zero;
				m_Rigidbody.WakeUp();
				if (m_Tail != null)
				{
					m_Tail.Clear();
				}

				m_Rigidbody.AddForce(Vector3.up * ValueManager.Instance.ballJumpForce * 100);
			}else{
				CommonPass(false, dropDeep, isPerfect);
			}

		}
	
	}


	/// <summary>
	/// 核心方法，碰撞的时候只要接受碰到的TAG即可
	/// </summary>
	/// <param name="collision"></param>
	void OnCollisionEnter(Collision collision)
	{
		// realtimeSinceStartup ignores timeScale, so the 0.01 s window stays in real time even
		// when the game is sped up.
		float now = Time.realtimeSinceStartup;
		// 两次碰撞时间太近，丢弃
		if (now - m_LastHitTime <= 0.01f)
		{
			return;
		}
		m_LastHitTime = now;
		OnHit(collision.gameObject.tag, collision.transform);
	}

	void OnTriggerEnter(Collider collider)
	{
	}

	void CommonPass(bool onlyJump, int removeDeep = 0, bool isPerfect = false, bool isSuperJump = false)
	{
		// On a pass, MainLogic is asked to move past removeDeep. When it returns true, a drop plat
		// spawns at the last plat the ray hit, and both tree layers scroll. Every call then shows
		// the hit effect and jumps.
		if (!onlyJump)
		{
			if(MainLogic.GetInstance().MoveToNextPlat(removeDeep, false)){
				ActiveDropPlat(m_HitPlat.transform.position, isPerfect);
			}
            Model_Tree.Instance.MovePosition();
            Model_TreeOne.Instance.MovePosition();
		}
		ShowHitEffect();
		Jump(onlyJump, isSuperJump);

	}

	public void ActiveImplodeEffect(Vector3 position, Color platColor)
	{
		// Only the y of the position is used, so the effect is centered on the vertical axis at
		// the plat's height.
		m_Implode.transform.position = new Vector3(0, position.y, 0);
		m_Implode.Show(platColor);
	}
}
