using MPlug;
using UnityEngine;

/// <summary>
/// Root of the game UI: brings back the buttons that G.HideButton hides and pops score labels.
/// </summary>
public class UI : MSingletonComponent<UI>
{
    public void ShowButton()
    {
        UI_SoundController.Instance.gameObject.SetActive(true);
        UI_LanguageController.Instance.gameObject.SetActive(true);
        UI_NoAds.Instance.gameObject.SetActive(true);
        UI_RankButton.Instance.gameObject.SetActive(true);
    }

    /// <summary>
    /// A score of 0 shows the "Perfect" label. Each label starts at this object's centre, because
    /// a pooled one comes back where its last rise left it.
    /// </summary>
    public void JumpScore(int score)
    {
        var label = Pool.Spawn("JumpScore").GetComponent<JumpScore>();
        label.transform.SetParent(transform);
        label.transform.localPosition = Vector3.zero;
        label.Show(score);
    }
}
