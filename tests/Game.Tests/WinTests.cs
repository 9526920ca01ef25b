/*
 * Tests for finishing a level, run frame by frame through the Play helper. They check game state
 * in G, PlayerPrefs, the call logs recorded on the UmengSDK, AndroidManager, AudioController and
 * BaiduAds stubs, the win panel and the UI labels. WinFirstLevel seeds the random generator,
 * starts level 0 and clears the logs before playing to the finish, so the tests see only calls
 * made from that point on. G, PlayerPrefs and the call lists are static, so logs are cleared again
 * before the steps whose calls are counted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WinTests
{
    /// <summary>Plays level 0 (the shortest) from the start to its finish.</summary>
    static MainLogic WinFirstLevel()
    {
        // A fixed seed makes the random draws repeat between runs.
        Random.InitState(9);
        var logic = Play.Start(level: 0);
        // Clearing after Start leaves only calls made while playing to the finish.
        UmengSDK.calls.Clear();
        AndroidManager.calls.Clear();
        AudioController.calls.Clear();
        Play.ToTheFinish();
        return logic;
    }

    static string Label(string name)
    {
        // GameObject.Find returns null for an unknown name, so a missing label fails here with a
        // null reference.
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static bool[] Effects()
    {
        var camera = Effect_Camera.Instance;
        // The order is Pixelate, AnalogTV, Wiggle; the tests compare whole arrays, so any change
        // must keep the order the same on every call.
        return new bool[] { camera.GetComponent<Colorful.Pixelate>().enabled, camera.GetComponent<Colorful.AnalogTV>().enabled, camera.GetComponent<Colorful.Wiggle>().enabled };
    }

    [Fact]
    public void LandingOnTheFinishPlatWinsAndTheBallKeepsBouncingThere()
    {
        var logic = WinFirstLevel();
        int score = G.score;
        // The finish is taken to be the last plat in the array.
        var end = logic.plats[logic.plats.Length - 1];
        Assert.True(end.isEndPlat);
        Assert.Equal(end.deep, logic.currentDeep);
        Assert.True(score > 0);

        Assert.Equal(1, G.level);
        // The value stored under the key "LK" must equal the new level, 1.
        Assert.Equal(1, PlayerPrefs.GetInt("LK"));
        // The passed level is reported before the counter goes up.
        Assert.Equal(new[] { "UmengSDK.FinishLevel(0)" }, UmengSDK.calls.Where(c => c.Contains("Level")));
        Assert.Equal(new[] { "AndroidManager.BaiduAFPassLevel(0)", "AndroidManager.BaiduRankReport(" + score + ")" }, AndroidManager.calls);
        Assert.Contains("AudioController.Play(win)", AudioController.calls);
        Assert.Single(Object.FindObjectsOfType<Panel_Win>());
        Assert.Equal("1", Label("LevelNumber"));
        Assert.Equal(score.ToString(), Label("ScoreNumber"));
        Assert.Equal(G.bestScore.ToString(), Label("BestNumber"));

        // Over, the ball bounces on the finish plat; no second win.
        AudioController.calls.Clear();
        // The upper surface of the finish plat is its y position plus the configured plat height.
        float top = end.transform.position.y + ValueManager.Instance.platHeight;
        float low = float.MaxValue, high = float.MinValue;
        // Simulates 1.5 seconds and keeps the lowest and highest ball heights. A spread of more
        // than 0.2 shows the ball is still moving.
        for (float t = 0; t < 1.5f; t += Play.Frame)
        {
            PlayerLoop.Frame(Play.Frame);
            low = Mathf.Min(low, logic.ball.transform.position.y);
            high = Mathf.Max(high, logic.ball.transform.position.y);
        }
        Assert.True(AudioController.calls.Count(c => c == "AudioController.Play(HitPlat)") >= 2, "it bounces");
        // The lowest point must lie less than 0.5 above the plat surface, so the ball lands on the
        // finish plat.
        Assert.True(low > top && low < top + 0.5f && high > low + 0.2f, "on the finish plat");
        Assert.True(G.isGameOver);
        Assert.Equal(1, G.level);
        Assert.DoesNotContain("AudioController.Play(win)", AudioController.calls);
        Assert.Single(Object.FindObjectsOfType<Panel_Win>());
    }

    [Fact]
    public void NextBreaksTheFinishPlatOnTheNextHitAndStartsTheNextLevel()
    {
        var logic = WinFirstLevel();
        var old = logic.plats;
        // Set to 0 so that reading 1 later shows the next level added exactly one.
        G.reviveTimes = 0;
        Play.Run(0.5f);
        // Without a click the plats are not rebuilt.
        Assert.Same(old, logic.plats);

        AudioController.calls.Clear();
        BaiduAds.calls.Clear();
        Play.Click("NextButton");
        Assert.Empty(Object.FindObjectsOfType<Panel_Win>());
        Play.Until(() => logic.plats != old, 2);
        // Time the new level appears, used below to check the drop delay.
        float start = Time.unscaledTime;
        Assert.Equal("AudioController.Play(Hit_Glass_1)", AudioController.calls.First());
        // The finish plat broke: no plat of the old level is left standing.
        Assert.Equal(logic.plats.OrderBy(p => p.name), Object.FindObjectsOfType<Model_Plat>().OrderBy(p => p.name));

        var values = ValueManager.Instance;
        // The plat count of level 1 is levelNum plus levelAddNum.
        Assert.Equal(values.levelNum + values.levelAddNum, logic.plats.Length);
        Assert.Equal(1, logic.currentLevel);
        Assert.Equal(values.levelColors[1].level, logic.levelColor.level);
        Assert.Equal(values.levelColors[1].level, logic.plats[1].color);
        Assert.Equal(values.levelColors[1].ball, logic.ball.color);
        Assert.Equal(1, G.reviveTimes);
        Assert.Equal(0, G.score);
        Assert.Equal("0", Label("Score"));
        Assert.Contains("BaiduAds.dlVideoAd.Show(52, 330)", BaiduAds.calls);

        // The ball waits for the camera, the game for the plat layer; then the ball drops onto the new first plat.
        var body = logic.ball.GetComponent<Rigidbody>();
        // The ball is released by making its body non-kinematic.
        Play.Until(() => !body.isKinematic, 1);
        Assert.Equal(values.mainCameraPosition, Camera.main.transform.position.y, 3);
        // More than 0.3 s passes between the new plats appearing and the drop.
        Assert.True(Time.unscaledTime - start > 0.3f, "the drop waits for the camera");
        Assert.True(G.isGameOver);
        Play.Until(() => !G.isGameOver, 1);
        // When play resumes, the plat layer is back at local y 0.
        Assert.Equal(0, GameManager.Instance.layerPlat.localPosition.y, 3);
        Assert.Equal(values.ballCorePosition.y, logic.ball.transform.position.y, 1);
        AudioController.calls.Clear();
        Play.Until(() => AudioController.calls.Contains("AudioController.Play(HitPlat)"), 2);
        Assert.Equal(0, logic.currentDeep);
        Assert.True(logic.ball.transform.position.y > logic.plats[0].transform.position.y);
        Assert.Equal(1, G.level);
    }

    [Fact]
    public void ChallengeLevelsTurnOnCameraEffectsAndARetryKeepsThem()
    {
        // Level 4 already has one effect turned on.
        var logic = Play.Start(level: 4);
        Assert.Equal(1, Effects().Count(on => on));

        // Level 10 (1-based) is the second challenge level: two effects.
        G.level = 9;
        logic.NextLevel();
        Play.Run(0.2f);
        var two = Effects();
        Assert.Equal(2, two.Count(on => on));

        // A retry keeps them, whatever the random draw would pick.
        for (int seed = 0; seed < 3; seed++)
        {
            // Each retry uses a different seed, so matching effects means they are kept and not
            // drawn again.
            Random.InitState(seed);
            logic.RetryLevel();
            Play.Run(0.2f);
            Assert.Equal(two, Effects());
        }

        // The level after the challenge level has no effects.
        G.level = 10;
        logic.NextLevel();
        Play.Run(0.2f);
        Assert.Equal(0, Effects().Count(on => on));
    }
}
