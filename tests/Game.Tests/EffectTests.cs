/*
 * Plays the game scenes frame by frame through the Play helpers and checks each effect against its
 * rates and timings: the Load scene's setup and splash, the debug ball rotation, what a pass
 * leaves behind, the death shake and hit effect, the scene ornaments and the demo panels. Log
 * captures the console lines written while an action runs. TurnToSlot steers the current plat
 * between bounces until a condition holds, and PassThrough uses it to drop one depth. The tests
 * seed Random where layouts matter, and clear the shared call recorders before waiting on them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class EffectTests
{
    /// <summary>
    /// Reaches private as well as public members, static or instance, so the tests can read and set
    /// the game's hidden fields and call its hidden methods.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

    /// <summary>The game's log lines written while the action runs.</summary>
    static string[] Log(Action action)
    {
        // The old writer is put back in finally, so an action that fails still leaves the console
        // as it was for later tests.
        var old = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(old); }
        // Each line is trimmed, which also drops a trailing carriage return, and blank lines are
        // removed: "a\r\n\nb\n" gives ["a", "b"].
        return log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
    }

    /// <summary>
    /// Fades are checked through this material float rather than through a colour's alpha.
    /// </summary>
    static float Alpha(Renderer r) { return r.material.GetFloat("_Transparency"); }

    /// <summary>
    /// Brings slot of the current plat under the ball until done: each drag starts on a bounce, while the ball
    /// is high, and goes at most 3 slots, to a solid one unless it is the slot itself.
    /// </summary>
    static void TurnToSlot(int slot, Func<bool> done)
    {
        // The plat is taken once, so the loop keeps steering the plat that was current at the
        // call, even after the ball drops on.
        var logic = MainLogic.GetInstance();
        var plat = logic.plats[logic.currentDeep];
        // At most 12 bounces; if done is still false after them, the Assert at the end fails.
        for (int i = 0; i < 12 && !done(); i++)
        {
            // Recorded sounds are cleared each round, so the wait ends on a fresh HitPlat, that is
            // on the next bounce, or after 3 s.
            AudioController.calls.Clear();
            Play.Until(() => done() || AudioController.calls.Contains("AudioController.Play(HitPlat)"), 3);
            // The slot under the ball comes from the plat's yaw in 15-degree steps, 24 to a turn:
            // a yaw of 187 gives 12.47, rounded to 12, and 359 gives 24, wrapped to 0.
            int under = Mathf.RoundToInt(plat.transform.eulerAngles.y / 15) % 24;
            // way is the signed short offset, in -12..11: with slot 0 under 20 it is (0 - 20 + 36)
            // % 24 - 12 = 4, and with slot 23 under 1 it is -2.
            int way = (slot - under + 36) % 24 - 12, next = slot;
            // Only when more than 3 slots away: try a step of 3, then 2, then 1 toward the slot. A
            // step of 3 or 2 onto a slot whose putAbled is 0 is dropped, while a step of 1 is kept
            // whatever lies there. With slot 6 under 20, way is 10, so the first try is slot 23.
            for (int k = 3; Math.Abs(way) > 3 && next == slot; k--)
            {
                next = (under + Math.Sign(way) * k + 24) % 24;
                if (plat.putAbled[next] == 0 && k > 1) next = slot;
            }
            // Drags of size 1 or less are skipped, as is any drag once done holds.
            if (!done() && Math.Abs(Play.DragToSlot(next)) > 1) Play.Drag(Play.DragToSlot(next));
        }
        Assert.True(done());
    }

    static void PassThrough(int slot)
    {
        // Done as soon as currentDeep differs from the depth at the call, that is after one pass.
        int deep = MainLogic.GetInstance().currentDeep;
        TurnToSlot(slot, () => MainLogic.GetInstance().currentDeep != deep);
    }

    [Fact]
    public void FromLoadTheAppIsSetUpAndTheSplashOpensGameInTheSavedMode()
    {
        // Both are set away from the values that Load must set, 60 and NeverSleep, so the asserts
        // below show that Load set them.
        Application.targetFrameRate = -1;
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        AndroidManager.calls.Clear();
        App app = null;
        var log = Log(() =>
        {
            Play.Reset(egg: true);
            SceneManager.LoadScene("Load");
            app = Object.FindObjectOfType<App>();
            // After 0.9 s no GameManager exists yet, so the splash is still up; the wait that
            // follows gives it up to 2 s more to open the game.
            Play.Run(0.9f);
            Assert.Null(Object.FindObjectOfType<GameManager>());
            Play.Until(() => MainLogic.GetInstance().plats != null, 2);
        });
        Assert.Equal(new[] { app }, Object.FindObjectsOfType<App>());
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.False(app.debug || app.testBaffle);
        Assert.True(EasyMobile.RuntimeManager.IsInitialized());
        Assert.Contains("Scene_Load ---------->>>>>>>>>>InAppPurchasing 初始化 True", log);
        Assert.Equal(new[] { "AndroidManager.BaiduAFOpenGame()" }, AndroidManager.calls);
        Assert.True(G.isEggMode);
        Assert.Null(Object.FindObjectOfType<Test_BallRotation>());

        // Once initialised, the runtime is not initialised again; no saved "EGG" is normal mode.
        EasyMobile.RuntimeManager.calls.Clear();
        Play.Start();
        Assert.Empty(EasyMobile.RuntimeManager.calls);
        Assert.False(G.isEggMode);
    }

    [Fact]
    public void InDebugTheBaffleTestStaysAndTestBallRotationTurnsAgainstTheWorld()
    {
        Play.Reset();
        // BuildLoad is private and static. The registered scene runs it and then sets the private
        // m_IsDebug on the APP object's App, so the game loads in debug.
        var buildLoad = typeof(GameScenes).GetMethod("BuildLoad", Any);
        SceneManager.Register("DebugLoad", () =>
        {
            buildLoad.Invoke(null, null);
            typeof(App).GetField("m_IsDebug", Any).SetValue(GameObject.Find("APP").GetComponent<App>(), true);
        });
        SceneManager.LoadScene("DebugLoad");
        Play.Until(() => MainLogic.GetInstance().plats != null, 5);
        var app = Object.FindObjectOfType<App>();
        Assert.True(app.debug && app.testBaffle);

        var rotation = Object.FindObjectOfType<Test_BallRotation>();
        Play.Drag(200);
        var world = GameManager.Instance.worldDegree;
        // The world must be off a whole turn, within 1 degree, or the check below would also pass
        // for an unturned ball.
        Assert.NotEqual(0, world % 360, 1);
        // The rotation's local yaw is the world's, turned the other way and folded into 0..360: a
        // world of 340 gives (720 - 340) % 360 = 20.
        Assert.Equal((720 - world) % 360, rotation.transform.localEulerAngles.y, 2);
    }

    [Fact]
    public void PassesBreakThePlatIntoFragmentsARingAndLabelsThatGoBackToThePoolAndMoveTheTrees()
    {
        // A fixed seed keeps the random layouts the same on each run.
        UnityEngine.Random.InitState(1);
        var logic = Play.Start();
        var tree = (RectTransform)Model_Tree.Instance.transform;
        var treeOne = (RectTransform)Model_TreeOne.Instance.transform;
        float treeOneY = treeOne.anchoredPosition.y;
        // At 880 the pass pushes the tree past the top, so it restarts at -900 with a new x in
        // -400..-200, while treeOne just rises 45.
        tree.anchoredPosition = new Vector2(tree.anchoredPosition.x, 880);

        // A common pass: the ring, without its overlay, ends at scale 2; the trees rise 45 or restart past the top.
        PassThrough(23);
        Assert.Equal(new Vector2(-900, treeOneY + 45), new Vector2(tree.anchoredPosition.y, treeOne.anchoredPosition.y));
        Assert.InRange(tree.anchoredPosition.x, -400, -200);
        var ring = Object.FindObjectOfType<Effect_RemovePlat>();
        var common = ring.transform.Find("common").GetComponent<MeshRenderer>();
        var perfect = ring.transform.Find("perfect").GetComponent<MeshRenderer>();
        Assert.False(perfect.gameObject.activeSelf);
        // Without its overlay the ring hides as soon as its scale passes 2; the 2..2.1 range
        // allows for one frame's growth past that.
        Play.Until(() => !ring.gameObject.activeSelf, 1);
        Assert.InRange(ring.transform.localScale.x, 2, 2.1f);

        // A perfect pass takes the pooled ring afresh, with its overlay, and stacks "Perfect" 80 above the score.
        PassThrough(0);
        Assert.Equal(2, logic.currentDeep);
        // Time, scale and fade are taken right after the pass, as the bases for the rates checked
        // below.
        float passed = Time.time, scale = ring.transform.localScale.x, alpha = Alpha(common);
        Assert.Equal(-855, tree.anchoredPosition.y);
        // The same ring object comes back from the pool, and its small scale and full overlay show
        // it was reset.
        Assert.Same(ring, Object.FindObjectOfType<Effect_RemovePlat>());
        Assert.True(perfect.gameObject.activeSelf && Alpha(perfect) == 1 && scale < 1.1f);
        // Labels just spawned are still popping in at under half scale. Sorted by height, the
        // score label comes first and Perfect second.
        var labels = Object.FindObjectsOfType<JumpScore>().Where(l => l.transform.localScale.x < 0.5f).OrderBy(l => l.transform.localPosition.y).ToArray();
        Assert.Equal(2, labels.Length);
        Assert.Equal("+2", labels[0].GetComponent<Text>().text);
        Assert.Equal(80, labels[1].transform.localPosition.y - labels[0].transform.localPosition.y);
        // The drop whose first piece is most opaque is the newest one, since the first pass's drop
        // has already faded further.
        var drop = Object.FindObjectsOfType<Model_PlatDrop>().OrderBy(d => Alpha(d.GetComponentsInChildren<MeshRenderer>()[0])).Last();
        var pieces = drop.GetComponentsInChildren<MeshRenderer>();

        // The ring grows and fades 2 a second; the overlay holds until scale 1.8, then fades 3 a second.
        Play.Run(0.1f);
        // Scale and fade change at the same 2 a second: after 0.1 s the ring is 0.2 larger and its
        // _Transparency 0.2 lower.
        Assert.Equal(2 * (Time.time - passed), ring.transform.localScale.x - scale, 2);
        Assert.Equal(2 * (Time.time - passed), alpha - Alpha(common), 2);
        // Stops on the last frame before the scale would reach 1.8, when the overlay must still be
        // at 1; the single frame after it crosses 1.8 and starts the overlay's fade.
        Play.Until(() => ring.transform.localScale.x + 2 * Time.deltaTime >= 1.8f, 1);
        Assert.Equal(1, Alpha(perfect));
        PlayerLoop.Frame(Play.Frame);
        float overlay = Alpha(perfect), t = Time.time;
        Assert.True(ring.transform.localScale.x >= 1.8f && overlay < 1);
        Play.Run(0.1f);
        // The overlay loses 3 a second, so 0.1 s takes away 0.3.
        Assert.Equal(3 * (Time.time - t), overlay - Alpha(perfect), 2);
        Play.Until(() => !ring.gameObject.activeSelf, 1);
        // The ring stays until the overlay is gone. From 1.8 that takes 1/3 s at 3 a second, while
        // the scale grows by 2 × 1/3, to about 2.47, which is past the 2.1 of a common pass.
        Assert.True(Alpha(perfect) == 0 && ring.transform.localScale.x > 2.1f);

        // The fragments fly out and fade 0.2 a second to 0.7, 0.6 to 0.5, then 1.5, and go back to the pool.
        Assert.All(pieces, p => Assert.True(new Vector3(p.transform.localPosition.x, 0, p.transform.localPosition.z).magnitude > 0.5f));
        // Every piece first lies more than 0.5 from the centre in the horizontal plane. Timed from
        // the pass, fading from 1 to 0.7 at 0.2 a second takes 1.5 s; 0.7 to 0.5 at 0.6 a second
        // adds 0.33, giving 1.83; 0.5 to 0 at 1.5 a second adds 0.33, giving 2.17, when the drop
        // goes back to the pool.
        Play.Until(() => Alpha(pieces[0]) < 0.7f, 2);
        Assert.Equal(1.5f, Time.time - passed, 1);
        Play.Until(() => Alpha(pieces[0]) < 0.5f, 1);
        Assert.Equal(1.83f, Time.time - passed, 1);
        Play.Until(() => !drop.gameObject.activeSelf, 1);
        Assert.Equal(2.17f, Time.time - passed, 1);

        // The labels pop in, rise 150 and fade, then go back to the pool.
        Play.Until(() => labels.All(l => !l.gameObject.activeSelf), 1);
        // The score label ends at a local height of 150, with its text's alpha at 0.
        Assert.Equal(150, labels[0].transform.localPosition.y, 1);
        Assert.Equal(0, labels[0].GetComponent<Text>().color.a);
    }

    [Fact]
    public void ADeathShakesTheCameraAndShowsTheRedHitEffectForItsTime()
    {
        UnityEngine.Random.InitState(1);
        var logic = Play.Start(2);
        PassThrough(0);
        // The first spike part named hit_0 on plat 1, which is the current plat after the pass.
        var spike = Object.FindObjectsOfType<Model_BlockNiddlePart>().First(p => p.name == "hit_0" && p.block.plat == logic.plats[1]);
        // Brings that spike's slot under the ball. The slot is the yaw gap between plat and spike
        // over 15, with 720 added to keep it positive: a plat at 100 and a spike at 40 give (60 +
        // 720) / 15 = 52, so slot 4. Done once the game is over.
        TurnToSlot(Mathf.RoundToInt((logic.plats[1].transform.eulerAngles.y - spike.transform.eulerAngles.y + 720) / 15) % 24, () => G.isGameOver);

        // died is on scaled time, for the effect's life; t is on unscaled time, as the shake runs
        // on real time.
        float died = Time.time, t = Time.unscaledTime;
        var camera = Camera.main;
        // The ball's private hit effect, read by reflection.
        var hit = (Particle)typeof(Model_Ball).GetField("m_HitEffect", Any).GetValue(logic.ball);
        var system = hit.GetComponentsInChildren<ParticleSystem>()[0];
        Assert.True(hit.gameObject.activeSelf);
        Assert.Equal(Color.red, system.main.startColor);

        // The camera rect moves up to 0.06 each way for 0.6 s of real time, then is restored.
        Play.Until(() =>
        {
            // On every frame up to 0.55 s of real time, the rect keeps size 1 and moves at most
            // 0.06 each way.
            Assert.True(Math.Abs(camera.rect.x) <= 0.06f && Math.Abs(camera.rect.y) <= 0.06f && camera.rect.width == 1 && camera.rect.height == 1);
            return Time.unscaledTime - t > 0.55f;
        }, 1);
        // Still shaken just before 0.6 s, and restored 0.07 s later, past 0.6.
        Assert.NotEqual(new Rect(0, 0, 1, 1), camera.rect);
        Play.Run(0.07f);
        Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);

        // The effect hides after its 1.5 s; shown again while shown, it plays and has 1.5 s from then.
        Play.Until(() => !hit.gameObject.activeSelf, 1.5f);
        Assert.Equal(1.5f, Time.time - died, 1);
        // Shown again 1 s into its life, with another colour, the effect keeps playing and hides
        // 1.5 s after this second Show, not 0.5 s later.
        hit.Show(Color.red);
        float shown = Time.time;
        Play.Until(() => Time.time - shown >= 1, 1);
        hit.Show(Color.blue);
        Assert.True(system.isPlaying);
        shown = Time.time;
        Play.Until(() => !hit.gameObject.activeSelf, 2);
        Assert.Equal(1.5f, Time.time - shown, 1);
    }

    [Fact]
    public void TheSceneComponentsBobRiseCycleTheSkyDrawTheSectorsAndPulseTheMarker()
    {
        var logic = Play.Start(egg: true);
        var cloud = Object.FindObjectOfType<Effect_MoveSlowly>().transform;
        var bubble = (RectTransform)Object.FindObjectOfType<Model_Bubble>().transform;
        var colors = Object.FindObjectOfType<ColorPropertyChange>();
        var sky = colors.GetComponent<Renderer>().sharedMaterial;
        var sectors = Object.FindObjectOfType<DrawSectorSolid>().transform;
        var pulse = logic.plats[0].GetComponentsInChildren<Model_PlatPerfect>()[0].transform.Find("mesh");
        // Running extremes of the sky's transparency and the marker's scale, plus the time of the
        // last new sector. low and small start high, and high and big start low, so the first
        // frame sets them.
        float low = 1, high = 0, small = 1, big = 0, lastSector = Time.time;
        bool bobbed = false;
        // 360 frames of Play.Frame each. The values are sampled before each frame so that its
        // change can be measured.
        for (int frame = 0; frame < 360; frame++)
        {
            float y = cloud.localPosition.y, rise = bubble.anchoredPosition.y, fade = sky.GetFloat("_Transparency"), size = pulse.localScale.x;
            int count = sectors.childCount;
            PlayerLoop.Frame(Play.Frame);

            // The cloud bobs within 1 at 0.2 a second after a random wait; the bubble rises 15 a second.
            Assert.True(Math.Abs(cloud.localPosition.y) <= 1 && Math.Abs(cloud.localPosition.y - y) <= 0.2f * Play.Frame + 1e-4f);
            // Records that the cloud moved on some frame, since it may wait at first.
            bobbed |= cloud.localPosition.y != y;
            Assert.Equal(rise + 15 * Play.Frame, bubble.anchoredPosition.y, 3);
            // The sky's transparency goes between 0.8 and 1 over 2 s each way, its colour with it.
            float f = sky.GetFloat("_Transparency"), u = (f - 0.8f) / 0.2f;
            Assert.InRange(f, 0.8f, 1f);
            // 0.2 over 2 s is 0.1 a second. It is checked only when both samples lie strictly
            // inside 0.8..1, so a frame that turns at an end does not break the rate.
            if (f > 0.8f && f < 1 && fade > 0.8f && fade < 1) Assert.Equal(0.1f * Time.deltaTime, Math.Abs(f - fade), 1e-4);
            Assert.Equal(Color.Lerp(colors.colorValues[0], colors.colorValues[1], u).r, sky.GetColor("_Color").r, 1e-3);
            (low, high) = (Math.Min(low, f), Math.Max(high, f));
            // The perfect marker pulses between 0.49 and 0.7 at 1 a second of real time.
            float s = pulse.localScale.x;
            // At 1 a second of real time the change per frame is Play.Frame; as above, it is
            // checked only away from the ends.
            if (s > 0.49f && s < 0.7f && size > 0.49f && size < 0.7f) Assert.Equal(Play.Frame, Math.Abs(s - size), 4);
            (small, big) = (Math.Min(small, s), Math.Max(big, s));
            // A sector every 0.05 s, 15 degrees on, red then blue; after the 24th, a turn to -90 about x.
            if (sectors.childCount > count)
            {
                // A new child means a new sector. Sectors start at child 1, so the newest one, the
                // last child, is sector i = childCount - 2, drawn at i × 15 degrees: the 24th is i
                // = 23, at 345.
                int i = sectors.childCount - 2;
                var sector = sectors.GetChild(i + 1);
                Assert.Equal(i % 2 == 0 ? Color.red : Color.blue, sector.GetComponent<MeshRenderer>().material.color);
                Assert.Equal(i * 15, sector.localEulerAngles.y, 2);
                // After the first sector, sectors come 0.05 s apart, give or take one frame.
                if (i > 0) Assert.InRange(Time.time - lastSector, 0.05f, 0.05f + Time.deltaTime);
                lastSector = Time.time;
            }
            // The x turn reads 270 only once 25 children stand and 0.05 s has passed since the
            // last sector; before that, x stays 0.
            Assert.Equal(sectors.childCount == 25 && Time.time - lastSector >= 0.05f ? 270 : 0, sectors.localEulerAngles.x, 2);
        }
        Assert.True(bobbed && low < 0.82f && high > 0.98f);
        // The marker reached exactly 0.49 and 0.7, and all 24 sectors were drawn.
        Assert.Equal(new Vector3(0.49f, 0.7f, 25), new Vector3(small, big, sectors.childCount));

        // At 959.9, one frame's rise at 15 a second passes 960, so the bubble restarts at -960
        // with a random x within ±540.
        bubble.anchoredPosition = new Vector2(0, 959.9f);
        PlayerLoop.Frame(Play.Frame);
        Assert.Equal(-960, bubble.anchoredPosition.y);
        Assert.InRange(bubble.anchoredPosition.x, -540, 540);
    }

    [Fact]
    public void TheDemoButtonOpensATestPanelThatOpensAnotherAndClosesOne()
    {
        Play.Reset();
        SceneManager.LoadScene("Demo");
        // Each click's log lines are checked in full and in order; the first click opens one
        // panel.
        Assert.Equal(new[] { "Test界面 初始化", "打开Test界面 开始", "打开Test界面 完毕" }, Log(() => Play.Click("ShowPanelButton")));
        Assert.Single(Object.FindObjectsOfType<Panel_Test>());
        // The second button adds a further panel, and the close button then removes one of the
        // two.
        Assert.Equal(new[] { "打开另外一个test界面", "Test界面 初始化", "打开Test界面 开始", "打开Test界面 完毕" }, Log(() => Play.Click("OpenOtherButton")));
        Assert.Equal(2, Object.FindObjectsOfType<Panel_Test>().Length);
        Assert.Equal(new[] { "使用代码移除界面", "关闭Test界面 开始", "关闭Test界面 完毕" }, Log(() => Play.Click("CloseButton")));
        Assert.Single(Object.FindObjectsOfType<Panel_Test>());
    }
}
