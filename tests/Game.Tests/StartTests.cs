using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FromLoadTheFirstLevelIsBuiltAndTheBallBouncesOnItsFirstPlat()
    {
        var logic = Play.Start(level: 3);
        var values = ValueManager.Instance;
        Assert.Equal(Mathf.Clamp(values.levelNum + 3 * values.levelAddNum, 1, values.levelMaxNum), logic.plats.Length);
        Assert.Equal("plat_1 d-0", logic.plats[0].name);
        Assert.Equal(315, logic.plats[0].transform.localEulerAngles.y, 2);
        Assert.True(logic.plats[logic.plats.Length - 1].isEndPlat);

        AudioController.calls.Clear();
        Play.Until(() => AudioController.calls.Contains("AudioController.Play(HitPlat)"), 3);
        var top = logic.plats[0].transform.position.y + values.platHeight;
        var ball = logic.ball.transform.position.y;
        Play.Run(0.2f);
        Assert.True(logic.ball.transform.position.y > ball, "the ball bounces");
        Assert.Equal(0, logic.currentDeep);
        Assert.True(ball - top < 0.5f, "the hit was on the first plat");
    }
}
