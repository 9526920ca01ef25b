/*
 * Tests for the blocks a plat carries, played through Play from a fresh start in each test.
 * Arrange writes a plat's layout codes and turns it so a chosen pair of slots lies under the ball.
 * PassOnto then brings the current plat's slot 0 under the ball and waits until the ball lands on
 * the arranged plat. DieOnNearestSpike ends the game on a spike. Slot turns a block's local yaw
 * back into its 15-degree slot, and Layout builds code arrays from a plat's own gaps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ObstacleTests
{
    /// <summary>
    /// Slot i sits at local yaw 360 - 15i, so the yaw is inverted: a yaw of 300 gives (360 - 300) /
    /// 15 = 4, and a yaw of 0 gives 24, which the % 24 folds to 0.
    /// </summary>
    static int Slot(Component block) => Mathf.RoundToInt((360 - block.transform.localEulerAngles.y) / 15) % 24;

    static Model_BlockNiddle[] Spikes(Model_Plat plat) => plat.GetComponentsInChildren<Model_BlockNiddle>();

    /// <summary>
    /// Single throws if a spike has no Model_BlockNiddlePart or more than one.
    /// </summary>
    static bool Moving(Model_BlockNiddle spike) => spike.GetComponentsInChildren<Model_BlockNiddlePart>().Single().name == "hit_1";

    // The plat's own gaps, 1 elsewhere, then the slot/code pairs (slots 2-10 and 14-16 are solid on every plat).
    static int[] Layout(Model_Plat plat, params int[] slotCodes)
    {
        var layout = plat.putAbled.Select(c => c == 0 ? 0 : 1).ToArray();
        // Codes come in slot, code pairs, so Layout(plat, 5, 2, 6, 3) sets slot 5 to 2 and slot 6
        // to 3; a later pair on the same slot overwrites an earlier one.
        for (int k = 0; k < slotCodes.Length; k += 2) layout[slotCodes[k]] = slotCodes[k + 1];
        return layout;
    }

    /// <summary>
    /// Puts code 2, which the tests below read as a fixed spike, on every non-gap slot and leaves
    /// the plat's gaps open.
    /// </summary>
    internal static int[] AllSpikes(Model_Plat plat) => plat.putAbled.Select(c => c == 0 ? 0 : 2).ToArray();

    // Turns the plat so that the window under the ball is (window, window + 1) once the ball passes the one above at slot 0.
    internal static Model_Plat Arrange(MainLogic logic, int deep, int[] layout = null, int window = 5)
    {
        var plat = logic.plats[deep];
        // With a null layout the plat keeps the codes it was built with.
        if (layout != null) plat.putAbled = layout;
        // Both yaws are local, so only the turn between the two plats matters. With window 5 the
        // offset is 15 * 5 + 7.5 = 82.5 degrees, halfway between slot 5 at 75 and slot 6 at 90.
        plat.transform.localEulerAngles = new Vector3(0, logic.plats[deep - 1].transform.localEulerAngles.y + 15 * window + 7.5f, 0);
        return plat;
    }

    // A drag in steps of 14 degrees, the most a step turns whole, so it ends before the ball comes down.
    internal const float Turn = 140;

    internal static Model_Plat PassOnto(MainLogic logic, int[] layout = null, int window = 5)
    {
        var plat = Arrange(logic, 1, layout, window);
        // The wait fails the test if the ball has not reached plat 1 within 5 seconds.
        Play.Drag(Play.DragToSlot(0), Turn);
        Play.Until(() => logic.currentDeep == 1, 5);
        return plat;
    }

    internal static void DieOnNearestSpike(MainLogic logic)
    {
        // Picks the spike with the shortest drag in either direction, by absolute pixels; First
        // throws if the current plat has no spike.
        Play.Drag(Spikes(logic.plats[logic.currentDeep]).Select(s => Play.DragToSlot(Slot(s))).OrderBy(Mathf.Abs).First());
        Play.Until(() => G.isGameOver, 5);
    }

    [Fact]
    public void ThePlatReachedShowsItsBlocksGrowingInClearOfTheBall()
    {
        var logic = Play.Start(level: 8);
        var plat = PassOnto(logic);
        var put = plat.putAbled;
        var spikes = Spikes(plat);
        // Right after the landing, every spike is still under half height; the 0.6 s run at the
        // end finds each one at full size.
        Assert.All(spikes, s => Assert.True(s.transform.localScale.y < 0.5f));
        Assert.All(spikes, s => Assert.Contains(put[Slot(s)], new[] { 2, 3 }));
        Assert.Equal(spikes.Length, spikes.Select(Slot).Distinct().Count());
        // Rounds up to the slot under the ball. With the default window, once plat 0's slot 0 is
        // under the ball, the plat sits at 82.5 degrees: ceil(5.5) = 6, so neither 6 nor 5 may
        // hold a spike.
        int under = Mathf.CeilToInt(plat.transform.eulerAngles.y / 15) % 24;
        Assert.DoesNotContain(spikes, s => Slot(s) == under || Slot(s) == (under + 23) % 24);
        // Code 4 gives two sticks and codes 5 to 7 one each, so one 4 and two 6s expect 4 sticks.
        Assert.Equal(put.Count(c => c == 4) * 2 + put.Count(c => c >= 5 && c <= 7), plat.GetComponentsInChildren<Model_BlockStick>().Length);
        Assert.Equal(plat.baffle != null && put.Contains(9), plat.showBaffle);
        Play.Run(0.6f);
        Assert.All(spikes, s => Assert.Equal(1, s.transform.localScale.y, 3));
    }

    [Fact]
    public void AnEdgeSpikeMovesOnceToAFreeSlotOrIsLeftOutAndBlocksWaitForTheirLevel()
    {
        // Window (5, 6): the fixed spike on 5 takes 7, then the moving one on 6 finds 7 taken and takes 4.
        var logic = Play.Start(level: 8);
        var plat = PassOnto(logic, Layout(logic.plats[1], 5, 2, 6, 3, 9, 4, 10, 5, 14, 6, 15, 7), window: 5);
        Assert.Equal(new[] { "4 True", "7 False" }, Spikes(plat).Select(s => Slot(s) + " " + Moving(s)).OrderBy(s => s));
        // Code 4 on slot 9 gives two sticks, and codes 5, 6 and 7 on slots 10, 14 and 15 give one
        // each: 2 + 1 + 1 + 1 = 5.
        Assert.Equal(5, plat.GetComponentsInChildren<Model_BlockStick>().Length);

        // Level 0: no moving spike nor stick; the spike on 6 finds 7 and 4 taken and is left out.
        logic = Play.Start(level: 0);
        plat = PassOnto(logic, Layout(logic.plats[1], 4, 2, 5, 3, 6, 2, 7, 2, 9, 4, 10, 5, 14, 6, 15, 7), window: 5);
        // Only the spikes laid on 4 and 7 are found; neither block under the ball, on 5 or on 6,
        // keeps a spike of its own.
        Assert.Equal(new[] { 4, 7 }, Spikes(plat).Select(Slot).OrderBy(i => i));
        Assert.All(Spikes(plat), s => Assert.False(Moving(s)));
        Assert.Empty(plat.GetComponentsInChildren<Model_BlockStick>());
    }

    [Fact]
    public void SticksTurnAtTheirBandsSpeedAndAMovingSpikeCycles()
    {
        var logic = Play.Start(level: 8);
        // Seeds Unity's Random after the level is built, so what the game draws from here on
        // repeats from run to run.
        Random.InitState(5);
        // One spike with code 3 on slot 9, plus three sticks: one from code 5 on 14 and two from
        // code 4 on 15.
        var plat = PassOnto(logic, Layout(logic.plats[1], 9, 3, 14, 5, 15, 4), window: 5);
        var sticks = plat.GetComponentsInChildren<Model_BlockStick>();
        var yaws = sticks.Select(s => s.transform.localEulerAngles.y).ToArray();
        var bob = sticks.SelectMany(s => s.GetComponentsInChildren<Transform>()).Single(t => t.name == "stick_0");
        Play.Run(0.25f);
        // Each turn is wrapped into -180..180 and divided by 0.25 s: a yaw going from 350 to 5
        // gives (5 - 350 + 540) % 360 - 180 = 15, or 60 degrees a second.
        var turned = sticks.Select((s, k) => Mathf.RoundToInt(((s.transform.localEulerAngles.y - yaws[k] + 540) % 360 - 180) / 0.25f));
        Assert.Equal(new[] { -50, 50, 60 }, turned.OrderBy(v => v));
        Assert.Equal(0.15f, bob.localPosition.y, 1);

        logic.ball.sleep = true;
        var spike = Spikes(plat).Single();
        float top = ValueManager.Instance.niddleUpHeight;
        // Run-length record of the spike's height: each entry holds a height and how long it
        // lasted, starting from the height seen now.
        var runs = new List<(float h, float t)> { (spike.height, 0) };
        Play.Until(() =>
        {
            // A frame at the same height lengthens the last entry; any other height starts a new
            // one. The first check runs before any frame, so the first entry is also off by a
            // frame.
            if (runs[^1].h == spike.height) runs[^1] = (spike.height, runs[^1].t + Play.Frame);
            else runs.Add((spike.height, Play.Frame));
            // The first and last entries are cut short, so only the runs between them count; the
            // wait ends once one whole run at 0 and one at the top height exist.
            var whole = runs.Skip(1).SkipLast(1);
            return whole.Any(r => r.h == 0) && whole.Any(r => r.h == top);
        }, 16);
        var cycle = runs.Skip(1).SkipLast(1).ToList();
        Assert.Contains(cycle, r => r.h == top && Mathf.Abs(r.t - 4) < 0.05f);
        Assert.Contains(cycle, r => r.h == 0 && Mathf.Abs(r.t - 2) < 0.05f);
        // Every whole run is either a hold of over 1.9 s or gone in under 0.05 s, so in-between
        // heights pass within a few frames.
        Assert.All(cycle, r => Assert.True(r.t > 1.9f || r.t < 0.05f));
    }

    [Fact]
    public void HittingTheTriggerLowersTheSwitchAndUnlocksThePassage()
    {
        var logic = Play.Start(level: 6);
        // Restarts the level with seeds 0, 1, 2 and so on until plat 1 is a plat_7, whose child
        // sector_0 is read as the passage.
        for (int seed = 0; !logic.plats[1].name.StartsWith("plat_7"); seed++)
        {
            Random.InitState(seed);
            logic.StartLevel();
        }
        // Code 8 on slot 12 places the trigger; window 14 puts the ball between slots 14 and 15,
        // away from it.
        var plat = PassOnto(logic, Layout(logic.plats[1], 12, 8), window: 14);
        var passage = plat.transform.Find("sector_0");
        var trigger = plat.GetComponentsInChildren<Model_BlockTrigger>(true).Single();
        var block = trigger.block;
        Assert.Equal(12, Slot(block));
        Assert.Equal(G.TAG_PLAT, passage.tag);
        // The ball is sent onto the trigger only once its z scale has grown to 3.
        Play.Until(() => trigger.transform.localScale.z == 3, 2);

        AudioController.calls.Clear();
        Play.Drag(Play.DragToSlot(12));
        Play.Until(() => trigger.transform.localScale.z < 3, 3);
        Assert.Contains("AudioController.Play(HitPlat)", AudioController.calls);
        Assert.False(G.isGameOver);
        float y = logic.ball.transform.position.y;
        Play.Run(0.1f);
        Assert.True(logic.ball.transform.position.y > y, "the ball bounces");
        Play.Run(0.2f);
        Assert.False(trigger.gameObject.activeSelf);
        // By 0.3 s after the press the trigger is hidden and its block has sunk below the plat.
        Assert.True(block.transform.localPosition.y < 0);
        Play.Run(0.5f);
        Assert.Equal(G.TAG_PLAT_PASS, passage.tag);
        Assert.False(block.gameObject.activeSelf);
    }

    [Fact]
    public void ABlockEndsTheGameAndTheFailPanelOpensASecondLater()
    {
        var logic = Play.Start(level: 1);
        // Every solid slot of plat 1 is a spike, so the death comes right after the pass.
        PassOnto(logic, AllSpikes(logic.plats[1]));
        UmengSDK.calls.Clear();
        AudioController.calls.Clear();
        DieOnNearestSpike(logic);
        var y = logic.ball.transform.position.y;
        Play.Run(0.3f);
        Assert.True(logic.ball.sleep);
        // The sleeping ball stays at the height it died at.
        Assert.Equal(y, logic.ball.transform.position.y);
        Assert.NotEqual(new Rect(0, 0, 1, 1), Camera.main.rect);
        var hit = GameObject.Find("HitEffect");
        Assert.True(hit.activeSelf);
        Assert.Equal(Color.red, hit.GetComponentsInChildren<ParticleSystem>().Single().main.startColor);
        Assert.Contains("AudioController.Play(fail)", AudioController.calls);
        // Exactly these three analytics calls, in this order.
        Assert.Equal(new[] { "UmengSDK.CountEvent(level_x_dead, level_x_dead, 1, 10001)", "UmengSDK.CountEvent(1_5, 1_5, 1, 10002)", "UmengSDK.FailLevel(1)" }, UmengSDK.calls);
        Assert.Null(Object.FindObjectOfType<Panel_Fail>());
        Play.Run(0.75f);
        // The fail panel is still absent 0.3 s after the death and present by 1.05 s.
        Assert.NotNull(Object.FindObjectOfType<Panel_Fail>());
    }

    [Fact]
    public void ReviveClearsThePlatJumpsAndHoldsDragsThenASecondDeathEnds()
    {
        var logic = Play.Start(level: 1);
        PassOnto(logic, AllSpikes(logic.plats[1]));
        // Plat 2 gets spikes too, so the second death can come right after the pass made following
        // the revive.
        Arrange(logic, 2, AllSpikes(logic.plats[2]));
        DieOnNearestSpike(logic);
        Play.Run(1.1f);
        var y = logic.ball.transform.position.y;
        Play.Click("ReviveButton");
        // Reset starts reviveTimes at 1, and the revive uses it.
        Assert.Equal(0, G.reviveTimes);
        Assert.Empty(logic.plats[1].GetComponentsInChildren<Model_Block>());
        var world = GameManager.Instance.worldDegree;
        Play.Drag(100);
        // A drag right after the revive leaves worldDegree unchanged while the ball jumps.
        Assert.Equal(world, GameManager.Instance.worldDegree);
        Assert.True(logic.ball.transform.position.y > y, "the ball jumps");
        Play.Run(0.5f);
        Assert.False(G.isGameOver);
        Play.Drag(Play.DragToSlot(0), Turn);
        Assert.NotEqual(world, GameManager.Instance.worldDegree);

        Play.Until(() => logic.currentDeep == 2, 5);
        DieOnNearestSpike(logic);
        Play.Run(1.1f);
        // With no revive left, the second death opens the end panel instead of the fail panel.
        Assert.NotNull(Object.FindObjectOfType<Panel_End>());
        Assert.Null(Object.FindObjectOfType<Panel_Fail>());
        Play.Click("TryAgainButton");
        Assert.Equal(1, G.reviveTimes);
        Assert.Equal(0, logic.currentDeep);
    }

    [Fact]
    public void RetryBuildsTheLevelAgainAndDropsTheBallWhenTheCameraIsBack()
    {
        var logic = Play.Start(level: 1);
        PassOnto(logic, AllSpikes(logic.plats[1]));
        DieOnNearestSpike(logic);
        Play.Run(1.1f);
        Assert.True(G.score > 0);
        var layer = GameManager.Instance.layerPlat;
        // Layer and camera are moved up one unit so the replay can be seen putting both back.
        layer.localPosition = Vector3.up;
        Camera.main.transform.position += Vector3.up;

        Play.Click("ReplayButton");
        Assert.Equal(0, G.score);
        Assert.Equal(1, G.reviveTimes);
        Assert.Equal(0, logic.currentDeep);
        Assert.Equal("plat_1 d-0", logic.plats[0].name);
        Assert.True(logic.ball.sleep);
        // The ball stays asleep until it wakes within a second, by which time the camera is back
        // at mainCameraPosition.
        Play.Until(() => !logic.ball.sleep, 1);
        Assert.Equal(ValueManager.Instance.mainCameraPosition, Camera.main.transform.position.y, 3);
        Assert.True(logic.ball.transform.position.y > 1.5f, "the ball moves back up");
        Play.Run(0.5f);
        Assert.Equal(0, layer.localPosition.y, 3);
        Assert.False(G.isGameOver);
        Assert.True(logic.ball.transform.position.y < ValueManager.Instance.ballCorePosition.y);
        AudioController.calls.Clear();
        // After coming down, the ball hits plat 0 without passing it.
        Play.Until(() => AudioController.calls.Contains("AudioController.Play(HitPlat)"), 3);
        Assert.Equal(0, logic.currentDeep);
    }
}
