/*
 * Loading scene start-up: starts the EasyMobile runtime if needed, logs in-app purchasing
 * readiness, runs the base start, then restores egg mode, where a nonzero PlayerPrefs value turns
 * it on.
 */
using UnityEngine;

public class Scene_Load : MPlug.FlashScene
{
    protected override void Start()
    {
        if (!EasyMobile.RuntimeManager.IsInitialized())
        {
            EasyMobile.RuntimeManager.Init();
        }
        bool isPurchasingReady = EasyMobile.InAppPurchasing.IsInitialized();
        Debug.Log("Scene_Load ---------->>>>>>>>>>InAppPurchasing 初始化 " + isPurchasingReady.ToString());
        base.Start();
        AndroidManager.GetInstance().BaiduAFOpenGame();
        G.ChangeMode(PlayerPrefs.GetInt(G.ISEGGMode, 0) != 0);
    }
}
