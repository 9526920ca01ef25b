/*
 * Runs the level flow as a lazily created singleton. It builds a column of plats from config,
 * colours them by level mode, advances the current depth as plats are passed, and handles revive,
 * retry, next level, scoring and the super-pass chain. StartLevel is the entry point: its InitData
 * step removes old plats, resizes the plats array and picks colours, and then SpawnWorld fills
 * every depth. MoveToNextPlat and LockWorldByPlat both read the baffle angle of plats[currentDeep]
 * and keep it at least 15 degrees from zero. MovePlatToZeroDegree starts a super pass, which
 * SuperMove then counts down one plat at a time.
 */
using System.Collections.Generic;
using DG.Tweening;
using MEC;
using MPlug;
using UnityEngine;


public class MainLogic
{
    private static MainLogic m_Instance;
    public bool isGoNextLevel;

    private bool m_StartActiveSuperMove;
    /// <summary>
    /// Vertical spacing between plats, platHeight plus levelDistance, set in InitData; the plat at
    /// depth d sits at local y equal to -d times this.
    /// </summary>
    private float m_PlatHeight;
    private float m_CurrentPlatBaffleDegree = float.NaN;
    private int m_LastChangeBGLevel = -100;
    /// <summary>
    /// Plats still to break in the current super pass; MovePlatToZeroDegree sets it and SuperMove
    /// counts it down.
    /// </summary>
    private int m_SuperCount;

    public static MainLogic GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new MainLogic();
        }
        return m_Instance;
    }

    public Property_LevelColor levelColor { get; private set; }
    public Property_LevelColorSpecial levelColorSpecial { get; private set; }
    public Property_LevelColorDark levelColorDark { get; private set; }
    public int currentLevel { get; private set; }
    /// <summary>
    /// Index into plats of the plat now in play; InitData resets it to 0 and passing or breaking a
    /// plat moves it deeper.
    /// </summary>
    public int currentDeep { get; set; }
    public bool isSuperPass { get; set; }
    public Model_Ball ball { get; set; }
    public Model_Plat[] plats { get; set; }

    /// <summary>
    /// isNext builds a level in place after a finished one: the plat layer tweens up instead of
    /// snapping, the ball keeps its position and is not dropped here, and an ad is shown at the
    /// end. isRetry only skips the camera's challenge start.
    /// </summary>
    public void StartLevel(bool isNext = false, bool isRetry = false)
    {
        if (UmengSDK.Instance != null)
        {
            UmengSDK.Instance.StartLevel(G.level);
        }

        BaiduAds.interstitialAd.Prepare();
        BaiduAds.videoAd.Prepare();

        // InitData must run before SpawnWorld, because it removes the old plats, sizes the plats
        // array and picks the colours that SpawnPlat and SpawnWorld read.
        InitData(isNext);
        SpawnWorld(isNext);

        m_CurrentPlatBaffleDegree = float.NaN;

        // currentDeep was just reset to 0, so this shows the blocks on the first plat.
        plats[currentDeep].ShowBlock();

        ball.combo = 0;


        Panel_Tutorial.Instance.Show();
        // For a rebuilt level, RebuildLevelForm drops the ball itself when its camera tween
        // completes.
        if (!isNext)
        {
            ball.StartToDrop();
        }

        if (!isRetry)
        {
            Effect_Camera.Instance.StartChallenge(currentLevel);
        }
        G.HideBottomAds();
        UI.Instance.ShowButton();


        Model_Tree.Instance.Init();
        Model_TreeOne.Instance.Init();


        if (isNext)
        {
            BaiduAds.dlVideoAd.Show(new Vector2(52f, 330f));
        }
    }

    // 挑战复活
    public void Revive()
    {
        // Resumes play on the current plat: the world is unlocked, the speed and super-pass state
        // are reset, the ball wakes and jumps, and the blocks of the current plat are removed.
        GameManager.Instance.lockTheWorld = false;

        isSuperPass = false;
        Time.timeScale = ValueManager.Instance.LevelSpeed();
        m_SuperCount = 0;

        ball.sleep = false;
        ball.Jump(true);
        ball.combo = 0;

        Debug.Log("复活，清除所有障碍物");
        plats[currentDeep].OnlyRemoveBlock();
        // G.isGameOver stays set for another 0.5 seconds through this coroutine, so touches are
        // still ignored during that time.
        Timing.RunCoroutine(StartRevive());


        UI.Instance.ShowButton();
    }

    private IEnumerator<float> StartRevive()
    {
        yield return Timing.WaitForSeconds(0.5f);
        G.isGameOver = false;
    }

    //重建场景
    private void RebuildLevelForm(bool isNextLevel, bool isRetryLevel)
    {
        // The ball sleeps while StartLevel rebuilds the column. Three tweens then run together:
        // the world back to y 0 in 0.3 s, and the camera and ball to their start heights in 0.6 s,
        // with the drop fired when the camera tween completes.
        ball.sleep = true;
        var formTransform = GameManager.Instance.world;

        StartLevel(isNextLevel, isRetryLevel);


        formTransform.DOMoveY(0, 0.3f).SetUpdate(true).SetEase(Ease.OutCubic);

        var cameraMoveDuration = 0.6f;
        // Unlike the other two tweens, this one has no SetUpdate(true), so it is scaled by
        // Time.timeScale, which InitData has just set from LevelSpeed.
        Camera.main.transform.DOMoveY(ValueManager.Instance.mainCameraPosition, cameraMoveDuration).SetEase(Ease.OutCubic).OnComplete(() =>
        {
            ball.StartToDrop();
        });


        ball.transform.DOMoveY(ValueManager.Instance.ballCorePosition.y, cameraMoveDuration).SetUpdate(true).SetEase(Ease.OutCubic);
    }

    public void NextLevel()
    {
        // Clearing the last slot keeps InitData's cleanup loop from calling Remove on the end
        // plat.
        plats[plats.Length - 1] = null;
        G.reviveTimes = 1;
        RebuildLevelForm(true, false);
    }

    public void RetryLevel()
    {
        G.reviveTimes = 1;
        AudioController.Play("HitPlat");
        RebuildLevelForm(true, true);
    }

    /// <summary>
    /// Resets per-level state, speed and spacing, replaces the plat array and sets the background
    /// for the level's mode. Egg mode is tested first, then dark mode, then colour mode, in the
    /// same order as GetLevelColor, SpawnWorld and SpawnPlat.
    /// </summary>
    private void InitData(bool isNext = false)
    {
        G.score = 0;
        currentLevel = G.level;
        UI_Background.Instance.ChangeLevelType(LevelType.nil);
        GetLevelColor();
        currentDeep = 0;
        isSuperPass = false;
        m_StartActiveSuperMove = false;
        isGoNextLevel = false;
        GameManager.Instance.lockTheWorld = false;
        m_SuperCount = 0;

        Time.timeScale = ValueManager.Instance.LevelSpeed();

        m_PlatHeight = ValueManager.Instance.platHeight + ValueManager.Instance.levelDistance;

        if (plats != null)
        {
            // Old plats are removed from the deepest up; slots already cleared by passing or
            // breaking are skipped.
            for (int i = plats.Length - 1; i >= 0; i--)
            {
                if (plats[i] != null)
                    plats[i].Remove();
            }
            plats = null;
        }

        // For example, levelNum 10, levelAddNum 2 and level 3 give 16 plats, then the count is
        // clamped to at least 1 and at most levelMaxNum.
        var platNum = ValueManager.Instance.levelNum + currentLevel * ValueManager.Instance.levelAddNum;
        platNum = Mathf.Clamp(platNum, 1, ValueManager.Instance.levelMaxNum);
        plats = new Model_Plat[platNum];

        // Goes through the worldDegree setter, so the world transform is also reset to 0 degrees.
        GameManager.Instance.worldDegree = 0;
        // A first start snaps the plat layer to the origin and clears game over at once. A next
        // level tweens the layer back to 0 over 0.6 s and clears G.isGameOver only when that tween
        // completes.
        if (!isNext)
        {
            GameManager.Instance.layerPlat.localPosition = Vector3.zero;
            G.isGameOver = false;
        }
        else
        {
            // 下一关平台动画
            GameManager.Instance.layerPlat.DOLocalMoveY(0, 0.6f).SetUpdate(true).SetEase(Ease.OutCirc).OnComplete(() =>
            {
                G.isGameOver = false;
            });
        }

        UI_LevelBar.Instance.Init();
        UI_LevelScore.Instance.UpdateScore();

        //彩蛋模式 小鸡
        if (G.isEggMode)
        {
            UI_Background.Instance.color = levelColor.bg;
            UI_Fog.Instance.color = levelColor.Frontbg;
            UI_Fog.Instance.gameObject.SetActive(true);
            ValueManager.Instance.screenBg.gameObject.SetActive(true);
            ValueManager.Instance.specialBg.gameObject.SetActive(false);
            UI_BubbleDark.Instance.gameObject.SetActive(false);
            return;
        }
        //黑夜模式
        else if ((currentLevel + 1) % 5 == 0 && (currentLevel + 1) % 10 != 0)
        {
            UI_Background.Instance.myCamera.depth = -10;
            UI_Background.Instance.color = levelColorDark.bg;
            UI_BubbleDark.Instance.gameObject.SetActive(true);
            UI_Fog.Instance.gameObject.SetActive(false);

            ValueManager.Instance.specialBg.gameObject.SetActive(true);
            ValueManager.Instance.specialBg.sprite = levelColorDark.specialBg;
        }
        //彩色模式
        else
        {
            UI_Background.Instance.myCamera.depth = -4;
            UI_Background.Instance.color = levelColor.bg;
            UI_Fog.Instance.color = levelColor.Frontbg;
            UI_Fog.Instance.gameObject.SetActive(true);
            UI_BubbleDark.Instance.gameObject.SetActive(false);

            ValueManager.Instance.specialBg.gameObject.SetActive(false);
        }
        ValueManager.Instance.screenBg.gameObject.SetActive(false);
    }

    private void GetLevelColor()
    {
        // Each mode fills only its own property: levelColor in egg and colour modes and
        // levelColorDark in dark mode, so readers must use the same mode test to pick the
        // up-to-date one.
        var colors = ValueManager.Instance.levelColors;
        var colorsSpecial = ValueManager.Instance.levelColorsSpecial;
        var colorsDark = ValueManager.Instance.levelColorDark;

        var colorCount = colors.Length;
        // With 6 colours, level 5 gives index 5 and the next index wraps to 0, while level 13
        // gives 1 and 2. An empty levelColors array makes the modulo throw DivideByZeroException.
        var currentColorIndex = currentLevel % colorCount;
        var nextColorIndex = currentColorIndex + 1;
        if (nextColorIndex >= colorCount)
        {
            nextColorIndex = 0;
        }

        var temp = new Property_LevelColor();
        var tempDark = new Property_LevelColorDark();

        //彩蛋模式 小鸡
        if (G.isEggMode)
        {
            temp.level = colors[currentColorIndex].level;
            temp.ball = colors[currentColorIndex].ball;
            temp.glass = colors[currentColorIndex].glass;
            temp.bg = colors[currentColorIndex].bg;
            temp.Frontbg = colors[currentColorIndex].Frontbg;
            temp.nextLevelBallColor = colors[nextColorIndex].ball;
            levelColor = temp;
        }
        //黑夜模式
        else if ((currentLevel + 1) % 5 == 0 && (currentLevel + 1) % 10 != 0)
        {
            tempDark.level = colorsDark.level;
            tempDark.ball = colorsDark.ball;
            tempDark.glass = colorsDark.glass;
            tempDark.bg = colorsDark.bg;
            tempDark.Frontbg = colorsDark.Frontbg;
            // In dark mode the next-level ball colour is the dark ball colour itself, not taken
            // from the colour table.
            tempDark.nextLevelBallColor = colorsDark.ball;
            tempDark.specialBg = colorsDark.specialBg;
            levelColorDark = tempDark;
        }
        //彩色模式
        else
        {
            temp.level = colors[currentColorIndex].level;
            temp.ball = colors[currentColorIndex].ball;
            temp.glass = colors[currentColorIndex].glass;
            temp.bg = colors[currentColorIndex].bg;
            temp.Frontbg = colors[currentColorIndex].Frontbg;
            temp.nextLevelBallColor = colors[nextColorIndex].ball;
            levelColor = temp;
        }
    }

    private void SpawnWorld(bool isNext = false)
    {
        var platNum = plats.Length;
        platNum = Mathf.Clamp(platNum, 1, ValueManager.Instance.levelMaxNum);

        // Spawns from depth 0 downward, so SpawnPlat sees deep 0 as the start plat and the last
        // index as the end plat.
        for (var i = 0; i < platNum; i++)
        {
            SpawnPlat(deep: i);
        }

        ball = Model_Ball.Instance;
        // On a next level the ball keeps its place, because RebuildLevelForm tweens it to the
        // start height.
        if (!isNext)
        {
            ball.transform.position = ValueManager.Instance.ballCorePosition;
        }


        if (G.isEggMode)
        {
            ball.color = levelColor.ball;
        }
        else if ((currentLevel + 1) % 5 == 0 && (currentLevel + 1) % 10 != 0)
        {
            ball.color = levelColorDark.ball;
        }
        else
        {
            ball.color = levelColor.ball;
        }
    }

    /// <summary>
    /// int.MinValue acts as the "not given" marker for both platIndex and rotate.
    /// </summary>
    private void SpawnPlat(int deep, int platIndex = int.MinValue, PlatID id = PlatID.t30_1_0, int rotate = int.MinValue)
    {
        PlatData platData;
        // platIndex only acts as a flag: any value above int.MinValue builds the plat from id, and
        // its value is not used anywhere else.
        if (platIndex > int.MinValue)
        {
            platData = new PlatData();
            platData.id = id;
            platData.platPrefabName = G.GetPlatPrefabName(platData.id);
        }
        else
        {
            //开始平台/结束平台
            if (deep >= plats.Length - 1)
            {
                platData = new PlatData();
                platData.id = PlatID.tEnd;
                platData.platPrefabName = G.GetPlatPrefabName(platData.id);
            }
            else if (deep <= 0)
            {
                platData = new PlatData();
                platData.id = PlatID.t30_1_0;
                platData.platPrefabName = G.GetPlatPrefabName(platData.id);
            }
            else if (ValueManager.Instance.testBaffle)
            {
                platData = new PlatData();
                //平台id
                var testId = UnityEngine.Random.Range(0, 2);
                if (testId == 0)
                {
                    platData.id = PlatID.t30_1_0;
                    platData.platPrefabName = G.GetPlatPrefabName(platData.id);
                    var testData = UnityEngine.Random.Range(0, 3);
                    if (testData == 0)
                    {
                        platData.data = new int[] { 0, 0, 9, 1, 2, 2, 1, 1, 2, 3, 1, 1, 1, 2, 1, 2, 1, 1, 2, 3, 1, 1, 1, 0 };
                    }
                    else if (testData == 1)
                    {
                        platData.data = new int[] { 0, 0, 9, 3, 1, 2, 3, 3, 2, 1, 1, 2, 2, 2, 1, 1, 2, 3, 3, 3, 2, 1, 1, 0 };
                    }
                    else
                    {
                        platData.data = new int[] { 0, 0, 9, 1, 3, 2, 3, 2, 1, 2, 3, 1, 3, 2, 1, 2, 3, 1, 3, 2, 1, 3, 3, 0 };
                    }
                }
                else
                {
                    platData.id = PlatID.t20_1_0;
                    platData.platPrefabName = G.GetPlatPrefabName(platData.id);
                    var testData = UnityEngine.Random.Range(0, 4);
                    if (testData == 0)
                    {
                        platData.data = new int[] { 0, 0, 9, 3, 1, 3, 1, 1, 1, 1, 3, 3, 1, 1, 2, 2, 2, 1, 2, 1, 2, 1, 1, 0 };
                    }
                    else if (testData == 1)
                    {
                        platData.data = new int[] { 0, 0, 9, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 2, 1, 0 };
                    }
                    else if (testData == 2)
                    {
                        platData.data = new int[] { 0, 0, 9, 1, 3, 2, 3, 2, 1, 3, 2, 3, 3, 1, 3, 2, 3, 2, 1, 2, 3, 2, 3, 0 };
                    }
                    else
                    {
                        platData.data = new int[] { 0, 0, 9, 1, 3, 1, 2, 3, 1, 2, 3, 2, 2, 3, 1, 2, 3, 1, 3, 3, 1, 2, 3, 0 };
                    }
                }

            }
            else
            {
                platData = DifficultLogic.GetPlatData(currentLevel, deep);
            }
        }

        // A null from DifficultLogic logs an error and leaves plats[deep] empty.
        if (platData == null)
        {
            Debug.LogError("生成空挡了");
            return;
        }

        var plat = Pool.Spawn(platData.platPrefabName).GetComponent<Model_Plat>();

        plat.transform.name = platData.platPrefabName + " d-" + deep;
        plat.putAbled = platData.data;
        plat.deep = deep;
        plat.RemoveAllBlock();
        plat.transform.SetParent(GameManager.Instance.layerPlat);
        // For example, depth 3 with platHeight 2 and levelDistance 1 places the plat at local y
        // -9.
        plat.transform.localPosition = new Vector3(0, -deep * m_PlatHeight, 0);
        // Without a given rotate, the angle is a whole number from 0 to 359; depth 0 is then
        // always forced to -45.
        var randomEulerAnglesY = rotate > int.MinValue ? rotate : UnityEngine.Random.Range(0, 360);
        if (deep <= 0)
        {
            randomEulerAnglesY = -45;
        }
        plat.transform.localEulerAngles = new Vector3(0, randomEulerAnglesY, 0);


        //彩蛋模式 小鸡
        if (G.isEggMode)
        {
            // Egg mode stripes the column: even depths take the level colour and odd depths take
            // white.
            if (deep % 2 == 0)
            {
                plat.color = levelColor.level;
            }
            else
            {
                plat.color = Color.white;
            }
            plat.glassColor = levelColor.glass;

            // The ball and rabbit visuals are set again on every plat spawn; within one level each
            // spawn takes the same mode branch.
            Model_Ball.Instance.ball.SetActive(false);
            Model_Ball.Instance.rabbit.SetActive(true);
            
            UI_BubbleWater.Instance.gameObject.SetActive(true);
        }
        //黑夜模式
        else if ((currentLevel + 1) % 5 == 0 && (currentLevel + 1) % 10 != 0)
        {
            plat.color = levelColorDark.level;
            plat.glassColor = levelColorDark.glass;

            Model_Ball.Instance.ball.SetActive(true);
            Model_Ball.Instance.rabbit.SetActive(false);

            UI_BubbleWater.Instance.gameObject.SetActive(false);
        }
        //彩色模式
        else
        {
            plat.color = levelColor.level;
            plat.glassColor = levelColor.glass;

            Model_Ball.Instance.ball.SetActive(true);
            Model_Ball.Instance.rabbit.SetActive(false);

            UI_BubbleWater.Instance.gameObject.SetActive(false);
        } 

        // The plat is stored only after it is fully set up, at its own depth index.
        plats[deep] = plat;
    }

    /// <summary>
    /// In a normal call, removeDeep is the plat just passed: its slot is cleared and play moves one
    /// deeper. It returns false if that slot was already empty, so the same plat is not counted
    /// twice. With forceUpdate the depth is used as given and nothing is cleared, which is how
    /// SuperMove calls it after breaking plats itself.
    /// </summary>
    public bool MoveToNextPlat(int removeDeep, bool forceUpdate = false)
    {
        if (!forceUpdate)
        {
            if (plats[removeDeep] == null)
            {
                return false;
            }
            plats[removeDeep] = null;

            currentDeep = removeDeep + 1;
        }
        else
        {
            currentDeep = removeDeep;
        }
        m_CurrentPlatBaffleDegree = -1;
        plats[currentDeep].ShowBlock(isSuperPass ? 0.5f : 0);

        //有障碍物的话，转世界角度
        if (plats[currentDeep].showBaffle)
        {
            // If the new plat's baffle sits within 15 degrees of zero, the world tweens it out of
            // that band. For example, a baffle at 10 gives a move of +5, and one at 350 gives -5.
            var baffleDegree = plats[currentDeep].baffle.eulerAngles.y;
            baffleDegree = FixRotation(baffleDegree);
            if (baffleDegree < 15f || baffleDegree > 345f)
            {
                var currentDegree = GameManager.Instance.worldDegree;
                float moveDegree = 0;
                if (baffleDegree < 15f)
                {
                    moveDegree = 15 - baffleDegree;
                }
                else
                {
                    moveDegree = 345 - baffleDegree;
                }
                Debug.Log("因为挡板旋转的角度" + moveDegree);
                GameManager.Instance.MoveWorldRotation(currentDegree + moveDegree);
            }
        }

        UI_LevelBar.Instance.UpdateProgress();
        return true;
    }

    /// <summary>
    /// Brings any angle into 0 to 360 one turn at a time: 725 becomes 365 and then 5, and -30
    /// becomes 330.
    /// </summary>
    private float FixRotation(float degree)
    {
        while (Mathf.Abs(degree) >= 360)
        {
            degree += 360 * (degree > 0 ? -1 : 1);
        }
        if (degree < 0)
        {
            degree += 360;
        }
        return degree;
    }

    /// <summary>
    /// Returns the new world angle for a drag step. It clamps the step so the current baffle's
    /// angle does not cross into the band within 15 degrees of zero. The world turns by the
    /// negative of the step.
    /// </summary>
    public float LockWorldByPlat(float worldDegree, float offsetRotate)
    {
        // A step larger than worldRotateMaxSpeed is replaced by a one-degree step in the same
        // direction.
        if (Mathf.Abs(offsetRotate) > ValueManager.Instance.worldRotateMaxSpeed)
        {
            offsetRotate = offsetRotate > 0 ? 1 : -1;
        }

        if (plats[currentDeep].showBaffle)
        {
            var baffleDegree = plats[currentDeep].baffle.eulerAngles.y;
            baffleDegree = FixRotation(baffleDegree);
            // 顺时针
            if (offsetRotate > 0)
            {
                // For example, a baffle at 20 and a step of 8 would reach 12, so the step is cut
                // to 5. Counter-clockwise, a baffle at 340 and a step of -8 would reach 348, so
                // the step becomes -5.
                if (baffleDegree - offsetRotate < 15f)
                {
                    offsetRotate = baffleDegree - 15;
                }
                return worldDegree - offsetRotate;
            }
            // 逆时针
            else
            {
                if (baffleDegree - offsetRotate > 345f)
                {
                    offsetRotate = baffleDegree - 345;
                }
                return worldDegree - offsetRotate;
            }
        }
        else
        {
            return worldDegree - offsetRotate;
        }
    }

    public void RotateAllLevel()
    {
        // Only plats below the current one are turned, deepest first.
        for (int i = plats.Length - 1; i > currentDeep; i--)
        {
            if (plats[i] != null)
            {
                // && binds before ||. Outside a super pass every lower plat turns; during one, the
                // first perfectEffectNum plats below the current one keep their alignment.
                if(isSuperPass && i >= currentDeep + ValueManager.Instance.perfectEffectNum || !isSuperPass)
                {
                    if (!plats[i].isEndPlat)
                    {
                        // Adds a whole-number offset from -30 to 29 degrees to each plat's current
                        // angle; the end plat never turns.
                        plats[i].transform.DOLocalRotate(new Vector3(0, plats[i].transform.localEulerAngles.y + Random.Range(-30, 30), 0), 0.5f).SetUpdate(true).SetEase(Ease.OutCirc);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 添加积分
    /// </summary>
    /// <param name="times">多少次积分，一次level+1</param>
    public void AddScore(int times = 1)
    {
        // Each time is worth the level number plus one. For example, level 2 with times 3 adds 9.
        var score = (currentLevel + 1) * times;
        UI.Instance.JumpScore(score);
        G.score += score;
        UI_LevelScore.Instance.UpdateScore();
    }

    /// <summary>
    /// Starts a super pass. For example, with currentDeep 2, perfectEffectNum 3 and 10 plats, plats
    /// 3 to 5 turn to -worldDegree, plat 6 is set 60 degrees off either way, and m_SuperCount
    /// becomes 3. With only 5 plats, the end is clamped to 5, so only plats 3 and 4 align and the
    /// count is 2.
    /// </summary>
    public void MovePlatToZeroDegree()
    {
        int startPlat = currentDeep + 1;
        int platNum = startPlat + ValueManager.Instance.perfectEffectNum;
        platNum = Mathf.Clamp(platNum, 1, plats.Length);
        for (int i = startPlat; i < platNum; i++)
        {
            plats[i].ShowOnlyZeroDegreePassPlat();
            plats[i].transform.DOLocalRotate(new Vector3(0, -GameManager.Instance.worldDegree, 0), 0.5f).SetUpdate(true).SetEase(Ease.OutCirc);
        }
        if (platNum < plats.Length)
        {
            plats[platNum].transform.DOLocalRotate(new Vector3(0, -GameManager.Instance.worldDegree + (Random.Range(0f, 1f) > 0.5f ? -60 : 60), 0), 0.5f).SetUpdate(true).SetEase(Ease.OutCirc);
        }

        m_SuperCount = platNum - startPlat;
        isSuperPass = true;
    }

    /// <summary>
    /// Each call breaks one plat and lowers the count. When the count reaches zero, speed, flags,
    /// combo and world lock are restored and play moves on to the plat now at currentDeep.
    /// </summary>
    public void SuperMove()
    {
        ball.ActiveImplodeEffect(ball.transform.position, ball.color);
        DoSuperMoveRemovePlat();
        m_SuperCount--;
        if (m_SuperCount <= 0)
        {
            Time.timeScale = ValueManager.Instance.LevelSpeed();
            isSuperPass = false;
            m_StartActiveSuperMove = false;
            GameManager.Instance.lockTheWorld = false;
            ball.combo = 0;
            m_CurrentPlatBaffleDegree = float.NaN;
            // forceUpdate is used because currentDeep was already advanced by
            // DoSuperMoveRemovePlat, so no other slot is cleared.
            MoveToNextPlat(currentDeep, true);
        }
    }

    /// <summary>
    /// Breaks the plat at currentDeep and steps one deeper. perfectCombo is clamped to 1 to 4: a
    /// value of 6 becomes 4, adds 5 times the level multiplier and plays Hit_Glass_4.
    /// </summary>
    private void DoSuperMoveRemovePlat()
    {
        ball.ShowHitEffect();
        ball.ActiveDropPlat(plats[currentDeep].transform.position, true);
        plats[currentDeep].Remove();
        plats[currentDeep] = null;
        currentDeep++;
        UI_LevelBar.Instance.UpdateProgress();

        int combo = Mathf.Clamp(ValueManager.Instance.perfectCombo, 1, 4);
        AddScore(combo + 1);
        AudioController.Play("Hit_Glass_" + combo);
    }

    private void DoSuperMoveAction(int count)
    {
        var layerHeight = m_PlatHeight + GameManager.Instance.layerPlat.localPosition.y;
        GameManager.Instance.layerPlat.DOLocalMoveY(layerHeight, 0.1f).SetUpdate(true).SetEase(Ease.OutCirc).OnComplete(() =>
        {
            count++;
            if (count >= ValueManager.Instance.perfectEffectNum || currentDeep >= plats.Length - 1)
            {
                ball.sleep = false;
                ball.Jump();
                isSuperPass = false;
                m_StartActiveSuperMove = false;
                GameManager.Instance.lockTheWorld = false;
                ball.combo = 0;
                m_CurrentPlatBaffleDegree = float.NaN;
                Timing.RunCoroutine(ShowBlock());
            }
            else
            {
                DoSuperMoveRemovePlat();
                DoSuperMoveAction(count);
            }
        });
    }

    private IEnumerator<float> ShowBlock()
    {
        yield return Timing.WaitForSeconds(0.1f);
        plats[currentDeep].ShowBlock();
    }
}
