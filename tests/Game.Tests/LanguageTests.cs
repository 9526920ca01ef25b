/*
 * Checks language choice and saved progress. The machine's UI culture picks the language at start,
 * labels and fonts follow the current language, and the language panel changes it. Result panels
 * swap the play buttons for the no-ads bar, and level, gold and best score are written to the
 * prefs file. WithCulture sets the UI culture only for one action, Label walks a slash-separated
 * child path to a Text, and AssertLabel checks both the text and that the font is the language's
 * own font object.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using MPlug;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LanguageTests
{
    [Fact]
    public void LabelsShowInTheMachinesLanguage()
    {
        // Play.Start runs inside the culture, so the start sees ru-RU; the seed is set after the
        // start, for the drop.
        WithCulture("ru-RU", () =>
        {
            var logic = Play.Start();
            UnityEngine.Random.InitState(10);
            Assert.Equal(LanguageType.Russian, LanguageMananger.currentLanguage);

            Play.Drag(Play.DragToSlot(0));
            Play.Until(() => logic.currentDeep == 1, 3);
            // Score labels read "+n", so the one label without a plus is the perfect label; Single
            // fails on none or several.
            var perfect = Object.FindObjectsOfType<JumpScore>().Select(j => j.GetComponent<Text>()).Single(t => !t.text.StartsWith("+"));
            AssertLabel("хорошо", LanguageType.Russian, perfect);

            var win = PlayToTheFinish();
            // Win panel labels are found by child path; each must show Russian text in the Russian
            // font.
            AssertLabel("уровень", LanguageType.Russian, Label(win, "Level"));
            AssertLabel("прошло", LanguageType.Russian, Label(win, "Passed"));
            AssertLabel("балл", LanguageType.Russian, Label(win, "Score"));
            AssertLabel("лучший", LanguageType.Russian, Label(win, "Best"));
            AssertLabel("след.", LanguageType.Russian, Label(win, "NextButton/NextButtonText"));
        });
    }

    [Fact]
    public void UnlistedLanguagesReadAsTheirNeighbourOrEnglish()
    {
        // Belarusian falls to Russian, a neutral zh to Simplified and zh-TW to Traditional;
        // Hungarian and Swedish fall to English.
        var cases = new[] { ("be-BY", LanguageType.Russian), ("zh", LanguageType.ChineseSimplified), ("zh-TW", LanguageType.ChineseTraditional),
            ("hu-HU", LanguageType.English), ("sv-SE", LanguageType.English) };
        foreach (var (culture, language) in cases)
        {
            WithCulture(culture, () =>
            {
                Play.Start();
                Assert.Equal(language, LanguageMananger.currentLanguage);
            });
        }
    }

    [Fact]
    public void GetFallsBackToEnglishTextAndFontAndAppendsTheLevel()
    {
        // Only the start runs under en-US; after it, the language is set directly on the manager.
        WithCulture("en-US", () => Play.Start());
        var label = new GameObject("label").AddComponent<Text>();

        LanguageMananger.currentLanguage = LanguageType.Russian;
        // Get looks up the id and, given a number, appends it: LEVEL with 5 gives уровень5.
        LanguageMananger.Get(label, "LEVEL", 5);
        AssertLabel("уровень5", LanguageType.Russian, label);
        // An unknown id is shown as the id itself, still in the current language's font.
        LanguageMananger.Get(label, "no such id");
        AssertLabel("no such id", LanguageType.Russian, label);
        Assert.Equal("Вашему мозгу пора отдохнуть", LanguageMananger.GetPushText(1));

        LanguageMananger.currentLanguage = LanguageType.Ukrainian;
        // Ukrainian has no text for this id, so the English text shows, with 0 appended, but in
        // the Ukrainian font; its push text is English too.
        LanguageMananger.Get(label, "CLICK TO EQUIP", 0);
        AssertLabel("CLICK TO EQUIP!0", LanguageType.Ukrainian, label);
        Assert.Equal("Coming on and Relaxing Your Brain", LanguageMananger.GetPushText(1));

        // Nil is the one language the manager has no font for.
        LanguageMananger.currentLanguage = LanguageType.Nil;
        // With no font for Nil, the label gets the English font.
        LanguageMananger.Get(label, "SCORE");
        AssertLabel("SCORE", LanguageType.English, label);
    }

    [Fact]
    public void PanelsFillTheirLabelsInTheLanguageCurrentWhenTheyOpen()
    {
        // Each panel is hidden before the next opens, since Open expects a single panel of its
        // type. The language changes between opens, which shows that labels are filled when a
        // panel opens.
        WithCulture("de-DE", () => Play.Start());
        var fail = Open<Panel_Fail>("Panel_Fail");
        AssertLabel("beendet", LanguageType.German, Label(fail, "Complete"));
        AssertLabel("wiederbeleben", LanguageType.German, Label(fail, "ReviveButton/ReviveButtonText"));
        AssertLabel("zum neustarten", LanguageType.German, Label(fail, "ReplayButton/ReplayButtonText"));
        fail.panel.Hide();

        LanguageMananger.currentLanguage = LanguageType.Romanian;
        var end = Open<Panel_End>("Panel_End");
        AssertLabel("Nivel", LanguageType.Romanian, Label(end, "Level"));
        AssertLabel("Complet", LanguageType.Romanian, Label(end, "Complete"));
        AssertLabel("încearcă din nou", LanguageType.Romanian, Label(end, "TryAgainButton/TryAgainButtonText"));
        end.panel.Hide();

        LanguageMananger.currentLanguage = LanguageType.Spanish;
        // After its hide, the fail panel opened again picks up Spanish.
        AssertLabel("Revivir", LanguageType.Spanish, Label(Open<Panel_Fail>("Panel_Fail"), "ReviveButton/ReviveButtonText"));
    }

    [Fact]
    public void ChoosingARowSetsTheLanguageMovesTheTickAndClosesThePanel()
    {
        WithCulture("de-DE", () => Play.Start());
        var ticks = OpenLanguagePanel();
        // The rows follow the order of LanguageShop's list of languages.
        Assert.Equal(LanguageShop.Instance.languageDetail.Select(d => d.type), Panel_Language.instance.GetComponentsInChildren<Model_Language>().Select(r => r.m_LanguageType));
        AssertTick(2, ticks);

        // Choosing Filipino sets English; the open panel's tick moves to row 7 and the panel
        // closes. Opened again, the panel ticks row 0.
        Play.Click("Language_Filipino");
        Assert.Equal(LanguageType.English, LanguageMananger.currentLanguage);
        AssertTick(7, ticks);
        Assert.Null(Object.FindObjectOfType<Panel_Language>());
        AssertTick(0, OpenLanguagePanel());

        Panel_Language.instance.panel.Hide();
        // Japanese, set on the manager while the panel is shut, also shows as row 0 when the panel
        // opens again.
        LanguageMananger.currentLanguage = LanguageType.Japanese;
        ticks = OpenLanguagePanel();
        AssertTick(0, ticks);

        // Last, as the win panel hides the language button.
        Play.Click("Language_French");
        Assert.Equal(LanguageType.French, LanguageMananger.currentLanguage);
        // Row 5 is ticked, and the win panel's label then reads French.
        AssertTick(5, ticks);
        AssertLabel("prochaine", LanguageType.French, Label(Open<Panel_Win>("Panel_Win"), "NextButton/NextButtonText"));
    }

    [Fact]
    public void ResultPanelsHideTheButtonsAndShowTheNoAdsBarOnTopUntilPlayGoesOn()
    {
        var logic = Play.Start(level: 0);
        var noAds = UI_FollowPanelNoAds.Instance.gameObject;
        var buttons = new Component[] { UI_SoundController.Instance, UI_LanguageController.Instance, UI_NoAds.Instance, UI_RankButton.Instance };
        // AssertPanel needs every play button hidden and the bar shown or not as asked;
        // AssertPlaying needs the bar hidden and every button shown.
        void AssertPanel(bool bar)
        {
            Assert.Equal(bar, noAds.activeSelf);
            Assert.All(buttons, b => Assert.False(b.gameObject.activeSelf));
        }
        void AssertPlaying()
        {
            Assert.False(noAds.activeSelf);
            Assert.All(buttons, b => Assert.True(b.gameObject.activeSelf));
        }
        AssertPlaying();

        PlayToTheFinish();
        AssertPanel(true);
        var parent = noAds.transform.parent;
        // The bar is the last child of its parent, so it is drawn above its siblings.
        Assert.Same(noAds.transform, parent.GetChild(parent.childCount - 1));
        Play.Click("NextButton");
        Play.Until(() => logic.currentLevel == 1 && !G.isGameOver, 3);
        AssertPlaying();

        // Spikes are arranged so the ball dies; 1.1 s then gives the fail panel time to open.
        ObstacleTests.PassOnto(logic, ObstacleTests.AllSpikes(logic.plats[1]));
        ObstacleTests.Arrange(logic, 2, ObstacleTests.AllSpikes(logic.plats[2]));
        ObstacleTests.DieOnNearestSpike(logic);
        Play.Run(1.1f);
        AssertPanel(true);
        Play.Click("ReviveButton");
        AssertPlaying();

        // Purchasing not ready: the second death's panel hides the buttons but shows no bar.
        Play.Run(0.5f);
        Play.Drag(Play.DragToSlot(0), ObstacleTests.Turn);
        Play.Until(() => logic.currentDeep == 2, 5);
        // Purchasing is made unready through the runtime's private static flag; finally sets it
        // back, so later tests see the runtime initialised.
        var initialized = typeof(EasyMobile.RuntimeManager).GetField("m_IsInitialized", BindingFlags.NonPublic | BindingFlags.Static);
        initialized.SetValue(null, false);
        try
        {
            ObstacleTests.DieOnNearestSpike(logic);
            Play.Run(1.1f);
            AssertPanel(false);
        }
        finally
        {
            initialized.SetValue(null, true);
        }
        Play.Click("TryAgainButton");
        AssertPlaying();

        // Ads removed: no bar either.
        G.SetNoAds();
        // The no-ads flag is written to the prefs file at once, as 1.
        Assert.Equal(1, SavedPrefs()[G.ISNOADS]);
        Play.Until(() => !G.isGameOver, 3);
        ObstacleTests.PassOnto(logic, ObstacleTests.AllSpikes(logic.plats[1]));
        ObstacleTests.DieOnNearestSpike(logic);
        Play.Run(1.1f);
        Assert.NotNull(Object.FindObjectOfType<Panel_Fail>());
        // A fail panel is up, yet with ads removed the bar stays hidden.
        AssertPanel(false);
        Assert.True(G.isNoAds);
    }

    [Fact]
    public void LevelGoldAndBestScoreAreSavedAsTheyChangeAndTheScoreIsNot()
    {
        var logic = Play.Start();
        UnityEngine.Random.InitState(10);
        Play.Drag(Play.DragToSlot(0));
        Play.Until(() => logic.currentDeep == 1, 3);
        Assert.True(G.score > 0);
        // The first score also becomes the best score, which is written under BSK straight away.
        Assert.Equal(G.score, G.bestScore);
        Assert.Equal(G.score, SavedPrefs()["BSK"]);

        PlayToTheFinish();
        var saved = SavedPrefs();
        Assert.Equal(1, G.level);
        Assert.Equal(1, saved["LK"]);
        Assert.Equal(G.score, saved["BSK"]);
        // After the finish the file holds only BSK and LK, so the score itself is not saved;
        // ordinal order makes the key order fixed.
        Assert.Equal(new[] { "BSK", "LK" }, saved.Keys.OrderBy(k => k, StringComparer.Ordinal));

        G.gold += 15;
        Assert.Equal(G.gold, SavedPrefs()["GK"]);

        // Setting level and gold to their own values, and lowering the score to 1, must not
        // rewrite the file, and the lower score leaves the best score as saved.
        var written = File.GetLastWriteTimeUtc(Play.PrefsFile);
        G.level = G.level;
        G.gold = G.gold;
        G.score = 1;
        Assert.Equal(written, File.GetLastWriteTimeUtc(Play.PrefsFile));
        Assert.Equal(saved["BSK"], G.bestScore);
    }

    static void WithCulture(string name, Action action)
    {
        // The UI culture is put back in finally, so a failing action does not leave later tests in
        // another language.
        var old = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(name);
        try
        {
            action();
        }
        finally
        {
            CultureInfo.CurrentUICulture = old;
        }
    }

    /// <summary>Plays the level out until the win panel opens.</summary>
    static Panel_Win PlayToTheFinish()
    {
        Play.ToTheFinish();
        var win = Object.FindObjectOfType<Panel_Win>();
        Assert.NotNull(win);
        return win;
    }

    static T Open<T>(string name) where T : Panel_Core
    {
        PanelManager.Show(name);
        // Single fails if none, or more than one, panel of the type is open.
        return Object.FindObjectsOfType<T>().Single();
    }

    static GameObject[] OpenLanguagePanel()
    {
        Play.Click("LanguageButton");
        // 0.1 s lets the panel open before its tick objects are read.
        Play.Run(0.1f);
        return Panel_Language.instance.tick;
    }

    static Text Label(Component panel, string path)
    {
        var t = panel.transform;
        // Finds each name under the one before it; a missing name makes the next step fail on
        // null.
        foreach (var name in path.Split('/')) t = t.Find(name);
        return t.GetComponent<Text>();
    }

    static void AssertLabel(string text, LanguageType font, Text label)
    {
        Assert.Equal(text, label.text);
        // The font must be the very object that GetFont gives for the language, not just an equal
        // one.
        Assert.Same(LanguageMananger.GetFont(font), label.font);
    }

    static void AssertTick(int row, GameObject[] ticks)
    {
        // Exactly the given row's tick is active, and every other tick is off.
        Assert.Equal(Enumerable.Range(0, ticks.Length).Select(i => i == row), ticks.Select(t => t.activeSelf));
    }

    static System.Collections.Generic.Dictionary<string, int> SavedPrefs()
    {
        // The prefs file is read as a flat JSON object with whole-number values.
        return JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, int>>(File.ReadAllText(Play.PrefsFile));
    }
}
