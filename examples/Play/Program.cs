// The start: the host's part that Unity's player would do. Loads a scene (default Load), then reads
// actions from standard input, one a line, until it ends:
//   wait SECONDS   run frames at 60 a second
//   press X        mouse button 0 down at screen x X (then one frame)
//   move X         mouse moved to screen x X while held (then one frame)
//   release        mouse button 0 up (then one frame)
//   click NAME     invoke onClick of the active button on the object named NAME
//   show           print what the screen would show
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

static class Program
{
    const float FrameTime = 1 / 60f;
    static float s_MouseX;

    static void Main(string[] args)
    {
        GameScenes.Register();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Load");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            string arg = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                Run(words[0], arg);
            }
            catch (Exception e)
            {
                // Like Unity's console: the error is printed and the game goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }
    }

    static void Run(string action, string arg)
    {
        switch (action)
        {
            case "wait":
                int frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / FrameTime);
                for (int i = 0; i < frames; i++) PlayerLoop.Frame(FrameTime);
                break;
            case "press":
            case "move":
                s_MouseX = float.Parse(arg, CultureInfo.InvariantCulture);
                Input.SetMouse(true, s_MouseX);
                PlayerLoop.Frame(FrameTime);
                break;
            case "release":
                Input.SetMouse(false, s_MouseX);
                PlayerLoop.Frame(FrameTime);
                break;
            case "click":
                var go = GameObject.Find(arg);
                var button = go == null ? null : go.GetComponent<MPlug.Button>();
                if (button == null || !button.isActiveAndEnabled)
                {
                    Console.WriteLine("no active button named " + arg);
                    return;
                }
                button.onClick.Invoke();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown action: " + action);
                break;
        }
    }

    /// <summary>Open panels, the active labels and buttons (and the no-ads bar when shown), then the game's state.</summary>
    static void Show()
    {
        var panels = Object.FindObjectsOfType<MPlug.Panel_Core>();
        var labels = Object.FindObjectsOfType<Text>().Select(t => t.name + " \"" + t.text + "\"");
        Console.WriteLine("panels: " + string.Join(", ", panels.Select(p => p.name)));
        Console.WriteLine("labels: " + string.Join(", ", labels));
        var buttons = Object.FindObjectsOfType<MPlug.Button>().Where(b => b.isActiveAndEnabled).Select(b => b.name);
        Console.WriteLine("buttons: " + string.Join(", ", buttons) + (Object.FindObjectOfType<UI_FollowPanelNoAds>() != null ? " | no-ads bar" : ""));
        var manager = Object.FindObjectOfType<GameManager>();
        if (manager == null) return;
        var ball = Model_Ball.Instance;
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
            "level {0} | score {1} | best {2} | depth {3} | angle {4:0.#} | ball y {5} | plat turn {6}",
            G.level + 1, G.score, G.bestScore, MainLogic.GetInstance().currentDeep, manager.worldDegree,
            ball == null ? "-" : ball.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture), PlatTurn()));
        var effects = Camera.main.gameObject.GetComponents<Behaviour>().Where(e => e.enabled && e.GetType().Namespace == "Colorful");
        Console.WriteLine("camera effects: " + string.Join(", ", effects.Select(e => e.GetType().Name)));
    }

    /// <summary>
    /// Where the current plat stands as seen from the ball: its slot 0 (the perfect marker's gap) lies that many
    /// degrees off, -180..180; a drag of dx pixels turns it by -dx × 360 / Screen.width × worldRotateSpeed.
    /// </summary>
    static string PlatTurn()
    {
        var logic = MainLogic.GetInstance();
        var plat = logic.plats == null ? null : logic.plats[logic.currentDeep];
        return plat == null ? "-" : ((plat.transform.eulerAngles.y + 540) % 360 - 180).ToString("0.#", CultureInfo.InvariantCulture);
    }
}
