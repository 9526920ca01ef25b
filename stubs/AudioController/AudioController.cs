// Stands in for the sound library's AudioController: plays nothing, reports each request as a line.
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
    /// <summary>
    /// Every line reported, in order.
    /// </summary>
    public static readonly List<string> calls = new List<string>();

    public static void Play(string audioID)
    {
        Report("AudioController.Play(" + audioID + ")");
    }

    private static void Report(string line)
    {
        calls.Add(line);
        Debug.Log(line);
    }
}
