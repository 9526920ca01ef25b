/*
 * Checks how a level is built from the data files and how the tower answers drags: plat count,
 * layouts and speed from the settings and difficulty data, level colours with their dark and egg
 * variants, the factor from drag to yaw, the limits on drags, and a baffle kept out from under the
 * ball. Tests set JSON on ValueManager and restart the level to see the effect. From matches a
 * plat's layout by identity against the layouts loaded from the data. BaffleYaw and BaffleDrag
 * convert between a baffle's world yaw and the drag that reaches it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelStartTests
{
    [Fact]
    public void ALevelStartsFromLoadAsItsDataSay()
    {
        UmengSDK.calls.Clear();
        var logic = Play.Start(level: 2);
        var plats = logic.plats;
        Assert.Equal(12, plats.Length); // setting.json: 10 + 2 × 1
        Assert.Equal("plat_1 d-0", plats[0].name);
        // The first plat sits at a yaw of 315 and has no blocks.
        Assert.Equal(315, plats[0].transform.localEulerAngles.y, 2);
        Assert.Empty(plats[0].GetComponentsInChildren<Model_Block>());
        Assert.True(plats[11].isEndPlat);
        // difficult.json at level 2: depths 0..4 take difficulty 0..2, 5..12 take 1..2
        for (int deep = 1; deep < 11; deep++)
        {
            // Each middle plat's layout must be one of the data's own layouts at these
            // difficulties; the message names the depth that fails.
            Assert.True(From(plats[deep].putAbled, deep <= 4 ? new[] { 0, 1, 2 } : new[] { 1, 2 }), "depth " + deep);
        }
        // The middle plats are not all at one yaw.
        Assert.True(plats.Skip(1).Take(10).Select(p => p.transform.localEulerAngles.y).Distinct().Count() > 1);
        Assert.Equal(1.5f, Time.timeScale, 3); // band 0..4 of 1.4..1.6

        // Level 2 takes entry 2 of levelColors for its plats, ball and background.
        var colors = ValueManager.Instance.levelColors[2];
        Assert.Equal(colors.level, plats[3].color);
        Assert.Equal(colors.ball, logic.ball.color);
        Assert.Equal(colors.bg, UI_Background.Instance.color);

        Assert.True(Panel_Tutorial.Instance.gameObject.activeSelf);
        Assert.False(UI_FollowPanelNoAds.Instance.gameObject.activeSelf);
        Assert.True(UI_NoAds.Instance.gameObject.activeSelf && UI_SoundController.Instance.gameObject.activeSelf);
        foreach (Component cloud in new Component[] { Model_Tree.Instance, Model_TreeOne.Instance })
        {
            Assert.Equal(Field<float>(cloud, "m_YMin"), cloud.transform.localPosition.y); // Init puts it at its start
        }
        // Starting the level reports it to UmengSDK, and 0.2 s later the ball is lower.
        Assert.Contains("UmengSDK.StartLevel(2)", UmengSDK.calls);
        var y = logic.ball.transform.position.y;
        Play.Run(0.2f);
        Assert.True(logic.ball.transform.position.y < y, "the ball drops");

        AudioController.calls.Clear();
        // The HitPlat sound marks the landing. The ball is then within 0.5 of the first plat's
        // top, rises again within 0.2 s, and the depth is still 0.
        Play.Until(() => AudioController.calls.Contains("AudioController.Play(HitPlat)"), 3);
        y = logic.ball.transform.position.y;
        Assert.True(y - plats[0].transform.position.y - ValueManager.Instance.platHeight < 0.5f, "it lands on the first plat");
        Play.Run(0.2f);
        Assert.True(logic.ball.transform.position.y > y, "and bounces");
        Assert.Equal(0, logic.currentDeep);
    }

    [Fact]
    public void ColoursCycleByLevelDarkLevelsAndEggModeTakeTheirOwn()
    {
        var logic = Play.Start(level: 3);
        var colors = ValueManager.Instance.levelColors;
        // Level 3 takes colour entry 3, the next level's ball takes entry 0, and level 9 below
        // takes entry 1, so the colours wrap round the list.
        Assert.Equal(colors[3].level, logic.plats[1].color);
        Assert.Equal(colors[0].ball, logic.levelColor.nextLevelBallColor);
        Assert.False(UI_BubbleDark.Instance.gameObject.activeSelf);

        logic = Play.Start(level: 4); // level 5, 1-based: dark
        var dark = ValueManager.Instance.levelColorDark;
        Assert.Equal(dark.level, logic.plats[1].color);
        Assert.Equal(dark.ball, logic.ball.color);
        Assert.Equal(dark.bg, UI_Background.Instance.color);
        // On the dark level the background camera sits at depth -10; on a normal level it is -4.
        Assert.Equal(-10, UI_Background.Instance.myCamera.depth);
        Assert.True(UI_BubbleDark.Instance.gameObject.activeSelf);
        Assert.False(UI_Fog.Instance.gameObject.activeSelf);
        Assert.True(ValueManager.Instance.specialBg.gameObject.activeSelf);
        Assert.Same(dark.specialBg, ValueManager.Instance.specialBg.sprite);

        logic = Play.Start(level: 9); // level 10: not dark
        Assert.Equal(ValueManager.Instance.levelColors[1].level, logic.plats[1].color);
        Assert.Equal(-4, UI_Background.Instance.myCamera.depth);

        logic = Play.Start(level: 4, egg: true);
        colors = ValueManager.Instance.levelColors;
        Assert.Equal(colors[0].level, logic.plats[2].color);
        // In egg mode plat 1 is white, and plat 2 takes entry 0.
        Assert.Equal(Color.white, logic.plats[1].color);
        Assert.Equal(colors[0].ball, logic.ball.color);
        Assert.True(logic.ball.rabbit.activeSelf);
        Assert.False(logic.ball.ball.activeSelf);
        Assert.True(UI_BubbleWater.Instance.gameObject.activeSelf);
        Assert.True(ValueManager.Instance.screenBg.gameObject.activeSelf);
    }

    [Fact]
    public void SettingsOverrideTheInspectorAndHoldPlatCountAndSpeed()
    {
        var logic = Play.Start();
        var values = ValueManager.Instance;
        // Json turns the single quotes into double ones.
        values.settingJson = Json("{'platRotateSpeed': 0.5, 'platMinNums': 3, 'platMaxNums': 8, 'platAddNum': 2, 'levelSpeeds': " +
            "[{'minLevel': 0, 'maxLevel': 2, 'minSpeed': 2, 'maxSpeed': 3}, {'minLevel': 3, 'maxLevel': 10, 'minSpeed': 0.5, 'maxSpeed': 9}]}");
        // InitData reads the settings again, so the turn speed of 0.5 replaces the loaded one.
        GameManager.Instance.InitData();
        Assert.Equal(0.5f, values.worldRotateSpeed);
        // Plats number 3 + 2 × level, at most 8: level 1 has 5, and level 3 would have 9 but gets
        // 8. Speed is lerped within the level's band: level 1, halfway through 0..2, gets 2.5, and
        // level 6, three sevenths through 3..10, gets 0.5 + 8.5 × 3/7 ≈ 4.143. Levels 3 and 10
        // would give 0.5 and 9, yet are expected at 1.4 and 5, as is level 40, which lies past
        // every band.
        var cases = new (int level, int plats, float speed)[] { (0, 3, 2), (1, 5, 2.5f), (3, 8, 1.4f), (6, 8, 4.143f), (10, 8, 5), (40, 8, 5) };
        foreach (var c in cases)
        {
            G.level = c.level;
            logic.StartLevel();
            Assert.Equal(c.plats, logic.plats.Length);
            Assert.Equal(c.speed, Time.timeScale, 3);
        }
        // A negative minimum still gives one plat, the end plat; with no speed bands, the level
        // speed is the plain timeScale.
        values.settingJson = Json("{'platMinNums': -4, 'platMaxNums': 8, 'platAddNum': 1, 'levelSpeeds': []}");
        values.ReadFromJson();
        G.level = 0;
        Assert.Equal(values.timeScale, values.LevelSpeed());
        logic.StartLevel();
        Assert.Single(logic.plats);
        Assert.True(logic.plats[0].isEndPlat);
    }

    [Fact]
    public void DifficultyBandsAndLayoutsFallBackAsTheRulesSay()
    {
        var logic = Play.Start(level: 1);
        var values = ValueManager.Instance;
        // The parsed difficulty data is cached in this private static field. Clearing it makes
        // StartLevel read the new JSON, and clearing it again in finally sends later tests back to
        // the shipped data.
        var cache = typeof(DifficultLogic).GetField("difficultProperty", BindingFlags.NonPublic | BindingFlags.Static);
        try
        {
            values.difficultJson = Json("{'deeps': [ " +
                "{'max': 3, 'levels': [{'max': 0, 'difficults': [0]}, {'max': 1, 'difficults': [1]}]}, " +
                "{'max': 6, 'levels': [{'max': 1, 'difficults': [2]}, {'max': 2, 'difficults': [3]}]}]}");
            cache.SetValue(null, null);
            logic.StartLevel(); // level 1: 11 plats, depths 1..3 → 1, 4..6 → 2, 7..9 past the last band → 3
            for (int deep = 1; deep < 10; deep++)
            {
                Assert.True(From(logic.plats[deep].putAbled, deep <= 3 ? 1 : deep <= 6 ? 2 : 3), "depth " + deep);
            }
            G.level = 5;
            logic.StartLevel(); // level 5 is past each depth band's last level band
            // So each depth band takes its last level band: 1 for depths 1..3, and 3 for depths
            // 4..6.
            Assert.True(From(logic.plats[1].putAbled, 1));
            Assert.True(From(logic.plats[5].putAbled, 3));
        }
        finally
        {
            cache.SetValue(null, null);
        }

        // No id has a level-1 layout for t10_1_0, t20_1_0 or t20_2_180; difficulty 9 is held to 3.
        Random.InitState(6);
        // With seed 6, 60 draws at difficulty 1 meet exactly four layout ids, and every draw at
        // difficulty 9 gives a difficulty-3 layout.
        var ids = new HashSet<PlatID>();
        for (int i = 0; i < 60; i++)
        {
            var blocks = values.GetPlatBlocks(1);
            Assert.True(From(blocks.blocks, 1));
            ids.Add(blocks.id);
            Assert.True(From(values.GetPlatBlocks(9).blocks, 3));
        }
        Assert.Equal(new[] { PlatID.t30_1_0, PlatID.t20_2_80, PlatID.t10_2_180, PlatID.t10_2_80 }.OrderBy(x => x), ids.OrderBy(x => x));
        // Dropping the files that mention level 2 and reading again leaves no difficulty-2 layout,
        // so asking for 2 then gives difficulty-0 layouts.
        values.platJson = values.platJson.Where(t => !t.text.Contains("\"level\": 2")).ToArray();
        values.ReadFromJson();
        for (int i = 0; i < 20; i++)
        {
            Assert.True(From(values.GetPlatBlocks(2).blocks, 0));
        }
    }

    [Fact]
    public void DraggingTurnsTheTower()
    {
        Play.Start();
        var manager = GameManager.Instance;
        Play.Drag(60); // -60 × 360 / 1080 × 0.3
        // Both the stored degree and the world's yaw read 354.
        Assert.Equal(354, manager.worldDegree, 2);
        Assert.False(Panel_Tutorial.Instance.gameObject.activeSelf);
        Assert.Equal(354, manager.world.eulerAngles.y, 2);
        Play.Drag(-100);
        // A drag of -100 turns back 10: 354 + 10 = 364, folded to 4.
        Assert.Equal(4, manager.worldDegree, 2);

        // The speed is the one the settings give, read at start: here twice the shipped one.
        Play.Reset();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Load");
        Play.Until(() => Object.FindObjectOfType<ValueManager>() != null, 5);
        var values = ValueManager.Instance;
        // The settings text is edited after ValueManager exists but before the level starts, so
        // the doubled speed is the one read: a drag of 60 now turns 12, to 348.
        values.settingJson = new TextAsset(values.settingJson.text.Replace("\"platRotateSpeed\": 0.3", "\"platRotateSpeed\": 0.6"));
        Play.Until(() => MainLogic.GetInstance().plats != null, 5);
        Play.Drag(60);
        Assert.Equal(348, GameManager.Instance.worldDegree, 2);
    }

    [Fact]
    public void DragsAreCappedAndIgnoredOverButtonsWhenOverOrLocked()
    {
        Play.Start();
        var manager = GameManager.Instance;
        Play.Drag(-100);
        // A drag of -100 turns 10, so the world stands at 10.
        Assert.Equal(10, manager.worldDegree, 2);
        DragFrom(540, 200); // 20 degrees in one step: one degree
        Assert.Equal(9, manager.worldDegree, 2);
        DragFrom(540, -240);
        Assert.Equal(10, manager.worldDegree, 2);

        // The sound button is moved to the screen centre, where the press at x 540 below starts.
        UI_SoundController.Instance.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Panel_Tutorial.Instance.Show();
        DragFrom(540, 200); // ends off the button, but started over it
        Assert.Equal(10, manager.worldDegree, 2);
        Assert.True(Panel_Tutorial.Instance.gameObject.activeSelf);

        // While the game is over, and while the world is locked, drags change nothing and the
        // tutorial stays. Once unlocked, a drag of 100 turns 10, back to 0, and the first drag
        // that counts hides the tutorial.
        G.isGameOver = true;
        DragFrom(100, 100);
        Assert.Equal(10, manager.worldDegree, 2);
        Assert.True(Panel_Tutorial.Instance.gameObject.activeSelf);
        G.isGameOver = false;
        manager.lockTheWorld = true;
        DragFrom(100, 100);
        Assert.Equal(10, manager.worldDegree, 2);
        manager.lockTheWorld = false;
        DragFrom(100, 100);
        Assert.Equal(0, manager.worldDegree, 2);
        Assert.False(Panel_Tutorial.Instance.gameObject.activeSelf);
    }

    [Fact]
    public void ABaffleOnTheCurrentPlatNeverComesUnderTheBall()
    {
        var logic = Play.Start(level: 5);
        ValueManager.Instance.testBaffle = true; // the code's own switch: every middle plat has a baffle layout
        logic.StartLevel();
        Time.timeScale = 0; // the ball waits; drags and the world's turn run on unscaled time
        var plat = logic.plats[1];
        Play.Drag(BaffleDrag(plat, 5)); // plat 0 shows no baffle, so nothing stops this drag
        // Before the baffle shows, the drag takes it to 5 with nothing in the way.
        Assert.Equal(5, BaffleYaw(plat), 1);
        // Moving on to the next plat shows its baffle, and within 0.6 s the baffle is pushed from
        // 5 to 15.
        Assert.True(logic.MoveToNextPlat(0));
        Assert.True(plat.showBaffle);
        Play.Run(0.6f);
        Assert.Equal(15, BaffleYaw(plat), 1);

        Play.Drag(300); // clockwise, towards the ball
        Assert.Equal(15, BaffleYaw(plat), 1);
        // A drag of -3000 turns 300, from 15 round to 315.
        Play.Drag(-3000); // counter-clockwise the long way round
        Assert.Equal(315, BaffleYaw(plat), 1);
        // A drag of -500 would add 50, to 365, but the baffle stops at 345.
        Play.Drag(-500);
        Assert.Equal(345, BaffleYaw(plat), 1);
    }

    static void DragFrom(float x, float dx)
    {
        Play.Press(x);
        Play.Press(x + dx);
        Play.Release();
    }

    static float BaffleYaw(Model_Plat plat)
    {
        // Folds any yaw into 0..360: -30 gives 330.
        return (plat.baffle.eulerAngles.y % 360 + 360) % 360;
    }

    /// <summary>The drag that turns the plat's baffle to this world yaw the short way.</summary>
    static float BaffleDrag(Model_Plat plat, float yaw)
    {
        // The short way, in -180..180: from 350 to 5 gives (-345 % 360 + 540) % 360 - 180 = 15.
        // The drag is that turn over the degrees per pixel, with its sign flipped: at width 1080
        // and speed 0.3, a turn of 15 needs a drag of -150.
        var turn = ((yaw - BaffleYaw(plat)) % 360 + 540) % 360 - 180;
        return -turn / (360f / Screen.width * ValueManager.Instance.worldRotateSpeed);
    }

    /// <summary>Whether the layout is one of the data files' layouts at these difficulties.</summary>
    static bool From(int[] layout, params int[] difficulties)
    {
        // ReferenceEquals matches by identity, so an equal copy of a layout does not count, and
        // passing no difficulties matches nothing.
        return ValueManager.Instance.platDetails.Values.Where(d => difficulties.Contains(d.level))
            .SelectMany(d => d.propertys).Any(p => ReferenceEquals(p.blocks, layout));
    }

    static TextAsset Json(string text)
    {
        return new TextAsset(text.Replace('\'', '"'));
    }

    static T Field<T>(object target, string name)
    {
        // Reads a private instance field by name.
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }
}
