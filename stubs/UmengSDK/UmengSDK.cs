// Stands in for the Umeng analytics SDK: sends nothing, reports each request as a line.
using System.Collections.Generic;
using UnityEngine;

public class UmengSDK : MonoBehaviour
{
    /// <summary>
    /// The one in the scene; null when the scene has none.
    /// </summary>
    public static UmengSDK Instance { get; private set; }

    /// <summary>
    /// Every line reported, in order.
    /// </summary>
    public static readonly List<string> calls = new List<string>();

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
        {
            Instance = null;
        }
    }

    public void StartLevel(int level)
    {
        Report("UmengSDK.StartLevel(" + level + ")");
    }

    public void FailLevel(int level)
    {
        Report("UmengSDK.FailLevel(" + level + ")");
    }

    public void FinishLevel(int level)
    {
        Report("UmengSDK.FinishLevel(" + level + ")");
    }

    public void CountEvent(string eventId, string eventName, string label, int value)
    {
        Report("UmengSDK.CountEvent(" + eventId + ", " + eventName + ", " + label + ", " + value + ")");
    }

    private static void Report(string line)
    {
        calls.Add(line);
        Debug.Log(line);
    }
}
