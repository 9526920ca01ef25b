// Test helper: runs the game from its scenes as the host (examples/Play) does, one test at a time.
using System;
using System.IO;
using System.Reflection;
using MPlug;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public const float Frame = 1 / 60f;
    public static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "ball-tower-tests-" + Environment.ProcessId + ".json");

    static Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        GameScenes.Register();
    }

    /// <summary>Clears what a run leaves behind: the objects kept across loads, saved prefs, the game's statics.</summary>
    public static void Reset(int level = 0, bool egg = false)
    {
        foreach (var keep in new Object[] { Object.FindObjectOfType<App>(), Object.FindObjectOfType<TouchScreenManager>() })
        {
            if (keep != null) Object.Destroy(((Component)keep).gameObject);
        }
        typeof(MainLogic).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        PlayerPrefs.DeleteAll();
        G.level = level;
        G.bestScore = 0;
        G.score = 0;
        G.isGameOver = false;
        G.reviveTimes = 1;
        if (egg) PlayerPrefs.SetInt(G.ISEGGMode, 1);
        Time.timeScale = 1;
    }

    /// <summary>Starts as a player does, from the Load scene, and runs until the first level is built.</summary>
    public static MainLogic Start(int level = 0, bool egg = false)
    {
        Reset(level, egg);
        SceneManager.LoadScene("Load");
        Until(() => MainLogic.GetInstance().plats != null, 5);
        return MainLogic.GetInstance();
    }

    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Frame) PlayerLoop.Frame(Frame);
    }

    /// <summary>Runs frames until the condition holds; fails the test past maxSeconds.</summary>
    public static void Until(Func<bool> condition, float maxSeconds)
    {
        for (float t = 0; !condition(); t += Frame)
        {
            Assert.True(t < maxSeconds, "timed out");
            PlayerLoop.Frame(Frame);
        }
    }

    public static void Press(float x)
    {
        Input.SetMouse(true, x);
        PlayerLoop.Frame(Frame);
    }

    public static void Release()
    {
        Input.SetMouse(false, Input.mousePosition.x);
        PlayerLoop.Frame(Frame);
    }

    /// <summary>
    /// A drag from the middle of the screen, dx pixels, one frame a step; steps up to 150 px (15 degrees,
    /// worldRotateMaxSpeed) are taken whole, larger ones quicken a drag so it ends within a bounce.
    /// </summary>
    public static void Drag(float dx, float step = 20)
    {
        float x = Screen.width / 2f;
        Press(x);
        int steps = Mathf.CeilToInt(Mathf.Abs(dx) / step);
        for (int i = 1; i <= steps; i++) Press(x + dx * i / steps);
        Release();
    }

    /// <summary>Plays the level out on level 0's plats, whose slot 0 is a gap, dragged under the ball plat after plat.</summary>
    public static void ToTheFinish()
    {
        var logic = MainLogic.GetInstance();
        float start = Time.unscaledTime;
        while (!G.isGameOver)
        {
            int deep = logic.currentDeep;
            Assert.True(Time.unscaledTime - start < 30, "the level was not finished");
            Drag(DragToSlot(0));
            for (float t = 0; t < 3 && logic.currentDeep == deep && !G.isGameOver; t += Frame) PlayerLoop.Frame(Frame);
        }
    }

    /// <summary>The drag that brings slot i of the current plat under the ball (slot i lies at world yaw 0).</summary>
    public static float DragToSlot(int slot)
    {
        var logic = MainLogic.GetInstance();
        var yaw = (logic.plats[logic.currentDeep].transform.eulerAngles.y - 15 * slot + 540) % 360 - 180;
        return yaw / (360f / Screen.width * ValueManager.Instance.worldRotateSpeed);
    }

    public static void Click(string name)
    {
        var button = GameObject.Find(name).GetComponent<Button>();
        button.onClick.Invoke();
    }
}
