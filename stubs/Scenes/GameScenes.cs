// Stands in for the scenes and prefabs that the Unity editor would hold: registers every prefab
// with Resources and builds the scenes Load, Game and Demo in code from the game's own classes,
// their serialized fields set as the inspector would set them. Art is blank placeholders.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using static Kit;

public static class GameScenes
{
    public static void Register()
    {
        foreach (PlatID id in Enum.GetValues(typeof(PlatID)))
        {
            var plat = id;
            Resources.Register(G.GetPlatPrefabName(plat), () => Prefabs.Plat(plat));
        }
        Resources.Register("Block_Niddle_9", () => Prefabs.Niddle("Block_Niddle_9", 2));
        for (int i = 0; i <= 5; i++)
        {
            var name = "Block_Niddle_" + i;
            Resources.Register(name, () => Prefabs.Niddle(name, 3));
        }
        Resources.Register("Block_Stick", () => Prefabs.Stick("Block_Stick"));
        Resources.Register("Block_StickEgg", () => Prefabs.Stick("Block_StickEgg"));
        Resources.Register("Block_Trigger", Prefabs.Trigger);
        Resources.Register("Plat_Drop", Prefabs.PlatDrop);
        Resources.Register("Effect_CirleGet", Prefabs.CircleGet);
        Resources.Register("JumpScore", Prefabs.JumpScore);
        Resources.Register("Language/Mananger_Language", () => Prefabs.LanguageManager());
        Resources.Register("Panel_Win", Panels.Win);
        Resources.Register("Panel_Fail", Panels.Fail);
        Resources.Register("Panel_End", Panels.End);
        Resources.Register("Panel_Language", Panels.LanguagePanel);
        Resources.Register("Panel_Test", Panels.Test);

        SceneManager.Register("Load", BuildLoad);
        SceneManager.Register("Game", BuildGame);
        SceneManager.Register("Demo", BuildDemo);
    }

    /// <summary>The splash: the app objects that live on (APP, touch), then Scene_Load opens Game.</summary>
    static void BuildLoad()
    {
        AppObjects();
        Go("EventSystem").AddComponent<EventSystem>();
        Go("Scene_Load").AddComponent<Scene_Load>().Set("m_NextScene", "Game").Set("m_Delay", 1f);
    }

    /// <summary>
    /// APP with its language manager, and the touch manager; both outlive scene loads. Game makes
    /// them too when it is loaded first.
    /// </summary>
    static void AppObjects()
    {
        var app = Go("APP");
        app.AddComponent<App>();
        Prefabs.LanguageManager(app.transform);
        Go("TouchScreenManager").AddComponent<TouchScreenManager>();
    }

    static void BuildGame()
    {
        if (GameObject.Find("APP") == null) AppObjects();

        var camera = Go("Main Camera", null, 0, 3.2f, -7f);
        camera.tag = "MainCamera";
        camera.transform.localEulerAngles = new Vector3(20, 0, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<Colorful.Pixelate>();
        camera.AddComponent<Colorful.AnalogTV>();
        camera.AddComponent<Colorful.Wiggle>();
        camera.AddComponent<Effect_Camera>()
            .Set("m_Pixelate", camera.GetComponent<Colorful.Pixelate>())
            .Set("m_AnalogTV", camera.GetComponent<Colorful.AnalogTV>())
            .Set("m_Wiggle", camera.GetComponent<Colorful.Wiggle>());
        camera.AddComponent<Effect_ScreenShake>();

        var background = Go("Background Camera").AddComponent<Camera>();
        background.depth = -4;
        background.gameObject.AddComponent<UI_Background>().Set("m_Camera", background);

        var values = Values();

        var world = Go("World");
        var layerPlat = Go("LayerPlat", world.transform);
        var layerEffect = Go("LayerEffect", world.transform);
        var manager = Go("GameManager").AddComponent<GameManager>().Set("m_World", world.transform);
        manager.layerPlat = layerPlat.transform;
        manager.layerEffect = layerEffect.transform;

        Ball();
        Go("EventSystem").AddComponent<EventSystem>();
        Panels.GameUI(values);

        Trees();
        var shop = Go("LanguageShop").AddComponent<LanguageShop>();
        shop.languageDetail = Enum.GetValues(typeof(Language)).Cast<Language>()
            .Select(l => new languageDetail { type = l, id = (int)l }).ToArray();
        Go("UmengSDK").AddComponent<UmengSDK>();

        // Scene dressing.
        var cloud = Go("Cloud", null, 3, 1, 4);
        Shape(Go("Mesh", cloud.transform)).gameObject.AddComponent<Effect_MoveSlowly>();
        var sky = Go("Sky", null, 0, 0, 10);
        Shape(sky);
        var colors = sky.AddComponent<ColorPropertyChange>();
        colors.propertyName = "_Color";
        colors.colorValues = new[] { new Color(0.6f, 0.8f, 1f), new Color(1f, 0.8f, 0.9f) };
        var fade = sky.AddComponent<FloatPropertyChange>();
        fade.propertyName = "_Transparency";
        fade.floatValues = new[] { 0.8f, 1f };
        Go("Test_BallRotation").AddComponent<Test_BallRotation>();
        var sector = Go("DrawSectorSolid");
        var target = Go("Target", sector.transform);
        sector.AddComponent<DrawSectorSolid>().Set("m_Target", target.transform);
    }

    /// <summary>ValueManager with the data files, materials, level colours and backgrounds.</summary>
    static ValueManager Values()
    {
        var values = Go("ValueManager").AddComponent<ValueManager>();
        string data = Path.Combine(AppContext.BaseDirectory, "Data");
        values.difficultJson = new TextAsset(File.ReadAllText(Path.Combine(data, "difficult.json")));
        values.settingJson = new TextAsset(File.ReadAllText(Path.Combine(data, "setting.json")));
        values.platJson = Directory.GetFiles(Path.Combine(data, "Plats"), "*.json").OrderBy(f => f, StringComparer.Ordinal)
            .Select(f => new TextAsset(File.ReadAllText(f))).ToArray();

        values.Set("m_PlatNormalMat", Mat()).Set("m_PlatPassMat", Mat())
            .Set("m_NiddlesMat", new[] { Mat(), Mat() })
            .Set("m_LevelColors", new[]
            {
                Palette(new Color(0.95f, 0.45f, 0.35f), new Color(1f, 0.85f, 0.2f), new Color(0.55f, 0.8f, 0.95f)),
                Palette(new Color(0.35f, 0.7f, 0.95f), new Color(1f, 0.45f, 0.55f), new Color(0.75f, 0.9f, 0.7f)),
                Palette(new Color(0.55f, 0.85f, 0.4f), new Color(0.6f, 0.4f, 0.9f), new Color(0.98f, 0.85f, 0.6f)),
                Palette(new Color(0.75f, 0.45f, 0.9f), new Color(0.3f, 0.9f, 0.75f), new Color(0.9f, 0.75f, 0.95f)),
            })
            .Set("m_LevelColorsSpecial", new[]
            {
                new Property_LevelColorSpecial { id = 0, level = Color.white, ball = Color.red, glass = new Color(1, 1, 1, 0.3f),
                    bg = Color.black, Frontbg = Color.black, specialBg = Blank() },
            })
            .Set("m_LevelColorDark", new Property_LevelColorDark
            {
                level = new Color(0.2f, 0.2f, 0.3f), ball = Color.white, glass = new Color(0.4f, 0.4f, 0.6f, 0.3f),
                bg = new Color(0.05f, 0.05f, 0.12f), Frontbg = new Color(0.1f, 0.1f, 0.2f), specialBg = Blank(),
            });
        return values;
    }

    static Property_LevelColor Palette(Color level, Color ball, Color bg)
    {
        return new Property_LevelColor
        {
            level = level, ball = ball, glass = new Color(level.r, level.g, level.b, 0.3f), bg = bg, Frontbg = bg,
        };
    }

    /// <summary>
    /// The ball at ValueManager's start position, with its body, collider, meshes, effects, trail,
    /// animator and shadow.
    /// </summary>
    static void Ball()
    {
        var go = Go("Ball", null, 0, 2, -Radius);
        go.AddComponent<Rigidbody>();
        go.AddComponent<SphereCollider>().radius = 0.2f;
        var animator = go.AddComponent<Animator>();
        var ball = Shape(Go("Sphere", go.transform));
        var rabbit = Shape(Go("Rabbit", go.transform));
        rabbit.gameObject.SetActive(false);
        var tail = Go("Trail", go.transform).AddComponent<TrailRenderer>();
        var shadow = Go("Shadow", null, 0, PlatHeight + 0.01f, -Radius);
        Shape(shadow);
        var effects = Go("BallEffects").transform;
        go.AddComponent<Model_Ball>()
            .Set("m_Textures", new[] { new Texture2D() })
            .Set("m_Animator", animator).Set("m_Mesh", ball).Set("m_MeshRabbit", rabbit)
            .Set("m_Bomb", Effect("Bomb", effects)).Set("m_HitEffect", Effect("HitEffect", effects))
            .Set("m_Implode", Effect("Implode", effects))
            .Set("m_Tail", tail).Set("m_Shadow", shadow.transform);
    }

    /// <summary>The two background trees that step up on each ring pass.</summary>
    static void Trees()
    {
        var tree = Picture("Tree", null, Screen.width * 0.2f, Screen.height * 0.3f, 300, 600);
        tree.gameObject.AddComponent<Model_Tree>().Set("m_XMin", -400f).Set("m_XMax", -200f)
            .Set("m_YMin", -900f).Set("m_YMax", 900f);
        var treeOne = Picture("TreeOne", null, Screen.width * 0.8f, Screen.height * 0.3f, 300, 600);
        treeOne.gameObject.AddComponent<Model_TreeOne>().Set("m_XMin", 200f).Set("m_XMax", 400f)
            .Set("m_YMin", -900f).Set("m_YMax", 900f);
    }

    /// <summary>A button that opens Panel_Test.</summary>
    static void BuildDemo()
    {
        Go("EventSystem").AddComponent<EventSystem>();
        var demo = Go("Demo");
        demo.AddComponent<global::Demo>().Set("showPanelButton",
            Button("ShowPanelButton", demo.transform, "SHOW PANEL", Screen.width / 2f, Screen.height / 2f));
    }
}
