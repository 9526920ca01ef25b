/*
 * Serializable tuning data for the game world: ball, needle and plat settings, level thresholds
 * for block kinds, and stick and speed tables keyed by level ranges.
 */
using UnityEngine;

[System.Serializable]
public class StickDetailProperty
{
    public int minLevel;
    public int maxLevel;
    public float oneAndMoveSpeed;
    public float oneSpeed;
    public float twoSpeed;
}


[System.Serializable]
public class SpeedDetailProperty
{
    public int minLevel;
    public int maxLevel;
    public float minSpeed;
    public float maxSpeed;
}


[System.Serializable]
public class WorldProperty
{
    public float ballStartPosition;//球初始位置
    public float ballJumpMaxSpeed;//球跳跃的最大速度
    public float niddleUpSpeed;//针上升/下降速度
    public float niddleUpHeight;//针上升高度，默认为5
    public float niddleWaitTime;//针上升后等待时间
    public float platRotateSpeed;//平台旋转速度
    public int platMinNums;//最低平台数目
    public int platMaxNums;//最大平台数目
    public int platAddNum;//每关增加数目
    public int perfectCombo;
    public int comboHits;

    public int blockNiddleLv;
    public int blockBaffleLv;
    public int blockUnlockLv;
    public int blockOneLv;
    public int blockTwoLv;
    public int blockOneAndMoveLv;

    /// <summary>
    /// Both tables hold level-range entries bounded by minLevel and maxLevel; nothing in these
    /// classes checks that the ranges are ordered or do not overlap.
    /// </summary>
    public StickDetailProperty[] stickDetails;
    public SpeedDetailProperty[] levelSpeeds;
}
