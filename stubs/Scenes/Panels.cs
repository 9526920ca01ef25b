// Stands in for the Unity editor's UI prefabs and the Game scene's UI: panels, buttons and labels,
// built in code from the game's own classes. Positions are screen pixels, origin at the bottom left.
using UnityEngine;
using UnityEngine.UI;
using static Kit;

static class Panels
{
    static float W { get { return Screen.width; } }
    static float H { get { return Screen.height; } }

    public static GameObject Win()
    {
        var panel = Panel<Panel_Win>("Panel_Win");
        var t = panel.transform;
        var lan = panel.gameObject.AddComponent<Lan_Win>();
        var next = Button("NextButton", t, "NEXT", W / 2, H * 0.3f);
        panel.Set("m_NextButton", next)
            .Set("m_LevelText", Label("LevelNumber", t, "1", W / 2 + 150, H * 0.75f))
            .Set("m_ScoreText", Label("ScoreNumber", t, "0", W / 2 + 150, H * 0.55f))
            .Set("m_BestText", Label("BestNumber", t, "0", W / 2 + 150, H * 0.48f));
        lan.Set("m_Level", Label("Level", t, "LEVEL", W / 2 - 150, H * 0.75f))
            .Set("m_Passed", Label("Passed", t, "PASSED", W / 2, H * 0.68f))
            .Set("m_Score", Label("Score", t, "SCORE", W / 2 - 150, H * 0.55f))
            .Set("m_Best", Label("Best", t, "BEST", W / 2 - 150, H * 0.48f))
            .Set("m_Next", Caption(next));
        return panel.gameObject;
    }

    public static GameObject Fail()
    {
        var panel = Panel<Panel_Fail>("Panel_Fail");
        var t = panel.transform;
        var revive = Button("ReviveButton", t, "REVIVE", W / 2, H * 0.4f);
        var replay = Button("ReplayButton", t, "REPLAY", W / 2, H * 0.28f);
        panel.Set("m_ReviveButton", revive).Set("m_ReplayButton", replay)
            .Set("m_CompleteText", Label("CompleteNumber", t, "0%", W / 2, H * 0.6f));
        panel.gameObject.AddComponent<Lan_Fail>()
            .Set("m_Complete", Label("Complete", t, "COMPLETE", W / 2, H * 0.67f))
            .Set("m_Revive", Caption(revive))
            .Set("m_Replay", Caption(replay));
        return panel.gameObject;
    }

    public static GameObject End()
    {
        var panel = Panel<Panel_End>("Panel_End");
        var t = panel.transform;
        var tryAgain = Button("TryAgainButton", t, "TRY AGAIN", W / 2, H * 0.3f);
        panel.Set("m_TryAgainButton", tryAgain)
            .Set("m_CompleteText", Label("CompleteNumber", t, "0%", W / 2, H * 0.6f));
        panel.gameObject.AddComponent<Lan_End>()
            .Set("m_Level", Label("Level", t, "LEVEL", W / 2, H * 0.75f))
            .Set("m_Complete", Label("Complete", t, "COMPLETE", W / 2, H * 0.67f))
            .Set("m_TryAgain", Caption(tryAgain));
        return panel.gameObject;
    }

    /// <summary>One row per Language value, in enum order, each with its tick.</summary>
    public static GameObject LanguagePanel()
    {
        var panel = Panel<Panel_Language>("Panel_Language");
        var values = (Language[])System.Enum.GetValues(typeof(Language));
        var rows = new Model_Language[values.Length];
        var ticks = new GameObject[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            float y = H * 0.8f - i * 120;
            var button = Button("Language_" + values[i], panel.transform, values[i].ToString(), W / 2, y, 600, 100);
            ticks[i] = Picture("Tick", button.transform, W / 2 + 250, y, 60, 60).gameObject;
            rows[i] = button.gameObject.AddComponent<Model_Language>().Set("languageButton", button);
            rows[i].tick = ticks[i];
            rows[i].m_LanguageType = values[i];
            rows[i].m_Id = i;
        }
        panel.tick = ticks;
        panel.Set("rows", rows);
        return panel.gameObject;
    }

    public static GameObject Test()
    {
        var panel = Panel<Panel_Test>("Panel_Test");
        panel.Set("closeTestPanelButton", Button("CloseButton", panel.transform, "CLOSE", W / 2, H * 0.4f))
            .Set("openOtherTestPanelButton", Button("OpenOtherButton", panel.transform, "OPEN ANOTHER", W / 2, H * 0.6f));
        return panel.gameObject;
    }

    /// <summary>
    /// The Game scene's UI: level bar, score, the corner buttons (kept near the top so a drag in the
    /// middle of the screen is not over UI), fog, bubbles, the tutorial hint and the backgrounds.
    /// </summary>
    public static void GameUI(ValueManager values)
    {
        var root = UiRect("UI", null, W / 2, H * 0.7f, W, H).transform;
        root.gameObject.AddComponent<UI>();

        values.specialBg = Picture("SpecialBg", root, W / 2, H / 2, W, H);
        values.screenBg = Picture("ScreenBg", root, W / 2, H / 2, W, H);
        var fog = Picture("Fog", root, W / 2, H * 0.15f, W, H * 0.3f);
        fog.gameObject.AddComponent<UI_Fog>().Set("m_Image", fog);
        Bubbles<UI_BubbleDark>("BubbleDark", root);
        Bubbles<UI_BubbleWater>("BubbleWater", root);

        var bar = UiRect("LevelBar", root, W / 2, H - 250, 700, 60);
        bar.AddComponent<UI_LevelBar>()
            .Set("m_CurrentLevel", Label("CurrentLevel", bar.transform, "1", W / 2 - 400, H - 250, 100, 100))
            .Set("m_NextLevel", Label("NextLevel", bar.transform, "2", W / 2 + 400, H - 250, 100, 100))
            .Set("m_Progress", Picture("Progress", bar.transform, W / 2, H - 250, 700, 40));
        var score = Label("Score", root, "0", W / 2, H - 380);
        score.gameObject.AddComponent<UI_LevelScore>().Set("m_Score", score);

        Button("SoundButton", root, null, 90, H - 90, 140, 140).gameObject.AddComponent<UI_SoundController>();
        var language = Button("LanguageButton", root, null, 250, H - 90, 140, 140);
        language.gameObject.AddComponent<UI_LanguageController>().Set("m_Button", language);
        Button("RankButton", root, null, W - 250, H - 90, 140, 140).gameObject.AddComponent<UI_RankButton>();
        Button("NoAdsButton", root, null, W - 90, H - 90, 140, 140).gameObject.AddComponent<UI_NoAds>();
        Picture("FollowPanelNoAds", root, W / 2, 90, W, 180).gameObject.AddComponent<UI_FollowPanelNoAds>();

        var tutorial = UiRect("Panel_Tutorial", root, W / 2, H * 0.3f, W, 300);
        tutorial.AddComponent<Panel_Tutorial>();
        Label("TutorialText", tutorial.transform, "HOLD & DRAG TO TURN", W / 2, H * 0.3f);
    }

    static void Bubbles<T>(string name, Transform parent) where T : Component
    {
        var go = UiRect(name, parent, W / 2, H / 2, W, H);
        var bubbles = new Model_Bubble[3];
        for (int i = 0; i < bubbles.Length; i++)
        {
            bubbles[i] = Picture("Bubble_" + i, go.transform, W / 2, H / 2, 60, 60).gameObject.AddComponent<Model_Bubble>()
                .Set("m_XMin", -W / 2).Set("m_XMax", W / 2).Set("m_YMin", -H / 2).Set("m_YMax", H / 2);
        }
        go.AddComponent<T>().Set("m_Bubbles", bubbles);
    }
}
