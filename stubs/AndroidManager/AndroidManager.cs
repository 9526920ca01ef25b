// Stands in for the game's Android and Baidu bridge: calls no platform code, reports each request as a line.
using System.Collections.Generic;
using UnityEngine;

public class AndroidManager
{
    private static readonly AndroidManager m_Instance = new AndroidManager();

    /// <summary>
    /// Every line reported, in order.
    /// </summary>
    public static readonly List<string> calls = new List<string>();

    private AndroidManager()
    {
    }

    public static AndroidManager GetInstance()
    {
        return m_Instance;
    }

    public void BaiduAFOpenGame()
    {
        Report("AndroidManager.BaiduAFOpenGame()");
    }

    public void BaiduAFPassLevel(int level)
    {
        Report("AndroidManager.BaiduAFPassLevel(" + level + ")");
    }

    public void BaiduRankReport(int score)
    {
        Report("AndroidManager.BaiduRankReport(" + score + ")");
    }

    private static void Report(string line)
    {
        calls.Add(line);
        Debug.Log(line);
    }
}
