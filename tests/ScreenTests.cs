using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ScreenTests : GameTest
{
    [Fact]
    public void HintHoldsTheGamePausedUntilTheFirstTouch()
    {
        Play();
        Do("wait 3");
        Assert.Equal(BB_GameType.Pause, BB_GameController._instance.bb_gameType);
        Assert.Empty(Object.FindObjectsOfType<BB_EnemyBase>());

        Assert.Contains("Hint hidden, game Play", Do("click Hint"));
        Do("wait 3");
        Assert.NotEmpty(Object.FindObjectsOfType<BB_EnemyBase>());
    }
}
