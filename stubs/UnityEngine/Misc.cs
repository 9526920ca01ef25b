// Stands in for the Unity engine: Application, Screen, Input (set by the host), PlayerPrefs (kept in a file),
// JsonUtility (through System.Text.Json), Debug (to standard output) and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish,
        Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        /// <summary>The machine's culture (LANG on Linux) read as Unity names languages.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                if (culture.TwoLetterISOLanguageName == "zh")
                {
                    var n = culture.Name;
                    if (n.Contains("Hant") || n.EndsWith("TW") || n.EndsWith("HK") || n.EndsWith("MO")) return SystemLanguage.ChineseTraditional;
                    return n.Contains("Hans") || n.EndsWith("CN") || n.EndsWith("SG") ? SystemLanguage.ChineseSimplified : SystemLanguage.Chinese;
                }
                var neutral = culture.IsNeutralCulture || culture.Parent == null ? culture : culture.Parent;
                return Enum.TryParse(neutral.EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class Input
    {
        private static bool s_Down;
        private static Vector3 s_Position;

        /// <summary>Sets mouse button 0 and the pointer's screen x (not a Unity member: the host calls it).</summary>
        public static void SetMouse(bool down, float x)
        {
            s_Down = down;
            // Only x follows the host; y is always half the screen height and z is 0, unlike
            // Unity's tracked pointer position.
            s_Position = new Vector3(x, Screen.height / 2f, 0);
        }

        public static Vector3 mousePosition { get { return s_Position; } }
        public static bool GetMouseButton(int button) { return button == 0 && s_Down; }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> s_Values;

        /// <summary>PLAYERPREFS_FILE names the file; by default it lies in the user's data folder.</summary>
        private static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (!string.IsNullOrEmpty(path)) return path;
                var dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                return Path.Combine(dir, "ball-tower", "playerprefs.json");
            }
        }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (s_Values == null)
                {
                    var path = FilePath;
                    s_Values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                        : new Dictionary<string, JsonElement>();
                }
                return s_Values;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out var v) ? v.GetInt32() : defaultValue; }
        /// <summary>
        /// Values change only in memory and reach the file on Save or DeleteAll, while Unity also
        /// writes them on quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = JsonSerializer.SerializeToElement(value); }

        public static void Save()
        {
            var path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }

        public static void DeleteAll()
        {
            s_Values = new Dictionary<string, JsonElement>();
            Save();
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_Options); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        /// <summary>
        /// Draws nothing, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }
}

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
