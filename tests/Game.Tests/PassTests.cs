/*
 * Tests for passing through plats, combos and scoring, played from the Load scene through Play.
 * Results are read from the AudioController call log, the G statics, PlayerPrefs and the objects
 * the game spawns. PassThrough is the shared driver. It waits for a bounce, swipes a slot under
 * the ball and waits for the depth to go up by one. Unless told otherwise, it then turns a solid
 * stretch of the next plat under the ball, so the next pass starts from a bounce.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PassTests
{
    [Fact]
    public void TheBallBouncesOnAPlatAndAPassThroughAGapBreaksItAndScores()
    {
        var logic = Play.Start(level: 2);
        var values = ValueManager.Instance;
        var plat = logic.plats[0];
        var tree = (RectTransform)Model_Tree.Instance.transform;
        var treeOne = (RectTransform)Model_TreeOne.Instance.transform;
        float treeY = tree.anchoredPosition.y, treeOneY = treeOne.anchoredPosition.y;
        // Before any pass, no perfect marker points at plat 1.
        Assert.DoesNotContain(Object.FindObjectsOfType<Model_PlatPerfect>(), p => p.plat == logic.plats[1]);

        AudioController.calls.Clear();
        Play.Until(() => Heard("HitPlat"), 3);
        Assert.Equal(0, logic.currentDeep);
        Assert.Equal(0, G.score);

        // Slot 23 rather than 0, so the ring effect below shows no perfect part.
        Play.Drag(Play.DragToSlot(23));
        Play.Until(() => logic.currentDeep == 1, 3);
        // Half the top speed down (gravity may already have had one more step of 0.02 s).
        Assert.InRange(Body(logic).velocity.y, -values.ballMaxSpeed * 0.5f - 0.2f, -values.ballMaxSpeed * 0.5f);
        Assert.False(plat.gameObject.activeSelf);
        // The passed plat is hidden and its entry in plats is set to null.
        Assert.Null(logic.plats[0]);
        Assert.True(Heard("Hit_Glass_1"));
        // At level 2 this pass is worth 3, shown in the score text and a +3 label. It becomes the
        // best and is saved under BSK.
        Assert.Equal(3, G.score);
        Assert.Equal("3", GameObject.Find("Score").GetComponent<Text>().text);
        Assert.Contains(Object.FindObjectsOfType<JumpScore>(), l => l.GetComponent<Text>().text == "+3");
        Assert.Equal(3, G.bestScore);
        Assert.Equal(3, PlayerPrefs.GetInt("BSK"));
        // Progress counts one of plats.Length - 1 plats passed.
        Assert.Equal(1f / (logic.plats.Length - 1), GameObject.Find("Progress").GetComponent<Image>().fillAmount, 4);
        Assert.Contains(Object.FindObjectsOfType<Model_PlatPerfect>(), p => p.plat == logic.plats[1]);
        // Both tree panels move up 45 units for the pass.
        Assert.Equal(treeY + 45, tree.anchoredPosition.y);
        Assert.Equal(treeOneY + 45, treeOne.anchoredPosition.y);

        // Exactly one falling copy and one ring spawn, placed at the passed plat and coloured with
        // the level colour.
        var drop = Object.FindObjectsOfType<Model_PlatDrop>().Single();
        var ring = Object.FindObjectsOfType<Effect_RemovePlat>().Single();
        Assert.Equal(plat.transform.position, drop.transform.position);
        Assert.Equal(plat.transform.position, ring.transform.position);
        Assert.Equal(logic.levelColor.level, drop.transform.GetChild(0).GetComponent<MeshRenderer>().material.color);
        Assert.Equal(logic.levelColor.level, ring.transform.Find("common").GetComponent<MeshRenderer>().material.color);
        Assert.False(ring.transform.Find("perfect").gameObject.activeSelf);
        Play.Run(2);
        Assert.False(drop.gameObject.activeSelf);
        Assert.False(ring.gameObject.activeSelf);
    }

    [Fact]
    public void ThreePerfectPassesLineUpTheNextPlatsAndTheSuperPassBreaksThem()
    {
        var logic = Play.Start();
        var values = ValueManager.Instance;
        // The checks below take a combo of three perfect passes as the start of a super pass.
        Assert.Equal(3, values.perfectCombo);
        Assert.Equal(3, values.perfectEffectNum);

        PassThrough(0);
        // First perfect pass: combo 1, worth 2, labelled Perfect.
        Assert.Equal(1, logic.ball.combo);
        Assert.Equal(2, G.score);
        Assert.True(Heard("Hit_Glass_1"));
        Assert.Contains(Object.FindObjectsOfType<JumpScore>(), l => l.GetComponent<Text>().text == "Perfect");

        var second = logic.plats[1];
        PassThrough(0);
        // Second: combo 2, worth 3 more, for 5; the ring left at the second plat shows its perfect
        // part.
        Assert.Equal(2, logic.ball.combo);
        Assert.Equal(5, G.score);
        var ring = Object.FindObjectsOfType<Effect_RemovePlat>().Single(r => r.transform.position == second.transform.position);
        Assert.True(ring.transform.Find("perfect").gameObject.activeSelf);

        // The third pass lands on depth 3, so plats 3 to 5 are the ones to break and plat 6 the
        // one to turn.
        var lined = logic.plats.Skip(3).Take(3).ToArray();
        var turned = logic.plats[6];
        PassThrough(0, keepSolidBelow: false);
        // Cleared here so the count below holds only the super pass's sounds.
        AudioController.calls.Clear();
        float world = GameManager.Instance.worldDegree;
        Assert.True(logic.isSuperPass);
        Assert.Equal(0, logic.ball.combo);
        // The third perfect pass adds 4 for 9, resets the combo and runs time at 1.5 times the
        // level speed.
        Assert.Equal(9, G.score);
        Assert.Equal(values.LevelSpeed() * 1.5f, Time.timeScale, 4);
        Play.Run(2 * Play.Frame);
        Assert.True(Body(logic).velocity.y > 0, "the ball jumps");
        Play.Drag(100);
        // Drags are held during the super pass: worldDegree stays put.
        Assert.Equal(world, GameManager.Instance.worldDegree);

        Play.Run(0.5f);
        foreach (var p in lined)
        {
            // Each lined plat is turned so slot 0 is under the ball, to one degree.
            Assert.Equal(0, Yaw(p.transform), 1);
            // Only the gap around slot 0 stays open.
            Assert.All(Object.FindObjectsOfType<Model_PlatPart>().Where(s => s.plat == p && s.tag == G.TAG_PLAT_PASS),
                s => Assert.InRange(Yaw(s.transform), -23, 23));
        }
        // Plat 6 ends 60 degrees from slot 0, either way.
        Assert.Equal(60, Mathf.Abs(Yaw(turned.transform)), 1);

        Play.Until(() => !logic.isSuperPass, 5);
        Assert.Equal(3, AudioController.calls.Count(c => c == "AudioController.Play(Hit_Glass_3)"));
        Assert.All(lined, p => Assert.False(p.gameObject.activeSelf));
        Assert.Equal(6, logic.currentDeep);
        // Each of the three breaks adds 4: 9 + 12 = 21.
        Assert.Equal(9 + 3 * 4, G.score);
        Assert.Equal(values.LevelSpeed(), Time.timeScale, 4);
        Assert.False(GameManager.Instance.lockTheWorld);
        // Once the super pass ends, time is back at level speed, the world unlocks and the perfect
        // marker points at plat 6.
        Assert.Contains(Object.FindObjectsOfType<Model_PlatPerfect>(), p => p.plat == turned);
    }

    [Fact]
    public void APassOffTheMarkerResetsTheComboAndTheBestIsSavedOnlyWhenBeaten()
    {
        var logic = Play.Start();
        // The best is set in memory only; Reset has already cleared the saved prefs.
        G.bestScore = 3;

        PassThrough(0);
        Assert.Equal(1, logic.ball.combo);
        Assert.Equal(2, G.score);
        // BSK holds the best, 3, not the score of 2.
        Assert.Equal(3, PlayerPrefs.GetInt("BSK"));

        // Slot 1 is off the marker: the combo drops to 0, the pass adds 1, and a score of 3 only
        // ties the best.
        PassThrough(1);
        Assert.Equal(0, logic.ball.combo);
        Assert.Equal(3, G.score);
        Assert.Equal(3, G.bestScore);

        // A new perfect pass starts the combo over at 1 and adds 2; 5 beats 3 and is saved.
        PassThrough(0);
        Assert.Equal(1, logic.ball.combo);
        Assert.Equal(5, G.score);
        Assert.Equal(5, PlayerPrefs.GetInt("BSK"));
    }

    [Fact]
    public void AHitTooSoonAfterTheLastOrOnAPlatBelowTheCurrentOneIsIgnored()
    {
        var logic = Play.Start();
        AudioController.calls.Clear();
        Play.Until(() => Heard("HitPlat"), 3);
        Play.Run(Play.Frame);

        // The engine sends two contacts within one frame: they count once.
        var ball = logic.ball.transform;
        // A ray down from the ball finds the collider it rests on, within 10 units.
        Assert.True(Physics.Raycast(new Ray(ball.position, Vector3.down), out var below, 10));
        var collision = new Collision { collider = below.collider };
        // The handler is private, so the test calls it through reflection with the collision built
        // above.
        var onCollisionEnter = typeof(Model_Ball).GetMethod("OnCollisionEnter", BindingFlags.NonPublic | BindingFlags.Instance);
        AudioController.calls.Clear();
        onCollisionEnter.Invoke(logic.ball, new object[] { collision });
        onCollisionEnter.Invoke(logic.ball, new object[] { collision });
        // Two contacts in the same frame give one HitPlat.
        Assert.Equal(new[] { "AudioController.Play(HitPlat)" }, AudioController.calls);
        Play.Run(Play.Frame);
        onCollisionEnter.Invoke(logic.ball, new object[] { collision });
        // One frame later the same contact counts again, for two calls in all.
        Assert.Equal(2, AudioController.calls.Count);

        // Past the top of its bounce, the ball is put under the first plat and lands on the second: no bounce, no pass.
        Play.Until(() => Body(logic).velocity.y < 0, 2);
        // The ball is placed at x 0, 0.25 above plat 1's position plus platHeight, which is below
        // plat 0.
        ball.position = new Vector3(0, logic.plats[1].transform.position.y + ValueManager.Instance.platHeight + 0.25f, ball.position.z);
        AudioController.calls.Clear();
        Play.Run(0.5f);
        Assert.Empty(AudioController.calls);
        Assert.Equal(0, logic.currentDeep);
        Assert.Equal(0, G.score);
        // It comes to rest 0.2 above that height, to two decimals.
        Assert.Equal(logic.plats[1].transform.position.y + ValueManager.Instance.platHeight + 0.2f, ball.position.y, 2);
    }

    /// <summary>A quick swipe: steps of 120 px (12 degrees) so half a turn fits in one bounce.</summary>
    const float Swipe = 120;

    static bool Heard(string sound)
    {
        // Matches the exact logged call for that sound.
        return AudioController.calls.Contains("AudioController.Play(" + sound + ")");
    }

    static Rigidbody Body(MainLogic logic)
    {
        return logic.ball.GetComponent<Rigidbody>();
    }

    /// <summary>World yaw in -180..180; a plat's slot 0 (a sector's middle) is under the ball at 0.</summary>
    static float Yaw(Transform t)
    {
        // 350 gives (350 + 540) % 360 - 180 = -10.
        return (t.eulerAngles.y + 540) % 360 - 180;
    }

    /// <summary>
    /// Level 0 (no blocks): waits for a bounce on the current plat, swipes the slot under the ball before it lands
    /// again and waits for the pass; then, unless told not to, turns a solid sector of the next plat under the
    /// falling ball so that it bounces there.
    /// </summary>
    static void PassThrough(int slot, bool keepSolidBelow = true)
    {
        var logic = MainLogic.GetInstance();
        // Depth before the pass, so the wait below ends on exactly one level more.
        int deep = logic.currentDeep;
        AudioController.calls.Clear();
        Play.Until(() => Heard("HitPlat"), 3);
        Play.Drag(Play.DragToSlot(slot), Swipe);
        Play.Until(() => logic.currentDeep == deep + 1, 3);
        if (!keepSolidBelow) return;
        var next = logic.plats[logic.currentDeep].putAbled;
        // Slot under the ball on the new plat, rounded: a yaw of 97 gives 6.47, so 6.
        int under = Mathf.RoundToInt(logic.plats[logic.currentDeep].transform.eulerAngles.y / 15) % 24;
        // Searches outward from that slot, up to 11 slots either way, for a slot flanked on both
        // sides by solid code 1. The opposite slot, under + 12, is never tried, and if no slot
        // qualifies nothing is turned.
        for (int k = 0; k < 12; k++)
        {
            foreach (int s in new[] { (under + k) % 24, (under + 24 - k) % 24 })
            {
                if (next[(s + 23) % 24] == 1 && next[s] == 1 && next[(s + 1) % 24] == 1)
                {
                    // At k = 0 the ball is already over such a slot, so no drag is needed.
                    if (k > 0) Play.Drag(Play.DragToSlot(s), Swipe);
                    return;
                }
            }
        }
    }
}
