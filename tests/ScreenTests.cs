/*
 * Drives the title, hint, knapsack and end screens through host commands and reads the host's text
 * of the screens. Each wait advances game time, and the hint keeps the game paused, so clocks such
 * as EndTime run only after it is touched.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ScreenTests : GameTest
{
    static BB_SFController SF => BB_SFController._instance;

    [Fact]
    public void BeginShowsTheLoadingScreenThenLoadsThePlayScene()
    {
        // The loading screen shows while still in TitleScene; the play scene is there 0.02 s
        // later.
        var screen = Do("click Begin");
        Assert.Contains("[TitleScene", screen);
        Assert.Contains("Loading screen shown", screen);
        Assert.Contains("[PlayScene", Do("wait 0.02"));
    }

    [Fact]
    public void QuitClosesTheApplication()
    {
        Do("click Quit");
        Assert.Equal(1, quits);
    }

    [Fact]
    public void BackRestoresTimeAndBeginThenStartsAFreshGame()
    {
        Playing();
        // Losing all hp reaches the end screen with timeScale 0 within 3.5 s; Back must set it
        // back to 1 for the next game to run.
        SF.BB_ChangeHP(-100);
        Do("wait 3.5");
        Assert.Equal(0, Time.timeScale);
        Do("click Back");
        Assert.Contains("[TitleScene", Do("wait 0.02"));
        Assert.Equal(1, Time.timeScale);

        Playing();
        Do("wait 3");
        Assert.Equal(1, SF.hpSlider.value);
        Assert.NotEmpty(Object.FindObjectsOfType<BB_EnemyBase>());
    }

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

    [Fact]
    public void KnapsacksShowTheOwnedBombsAndItemsInTheirSavedSlots()
    {
        Play();
        var screen = Do("wait 0.02");
        Assert.Contains("BombSlot1: NormalBomb, cooldown 0.00", screen);
        Assert.Contains("BombSlot2: FreezeBomb, cooldown 0.00", screen);
        Assert.Contains("GoodsSlot1: RemoteControl, cooldown 0.00", screen);
        Assert.Contains("GoodsSlot2: TimeStop, cooldown 0.00", screen);

        // Slots follow bb_position: 3 − position swaps 1 and 2, and Program.Start reloads so the
        // swap shows.
        BB_DB.Instance.UpdateData("update bb_player_bomb set bb_position=3-bb_position");
        Program.Start();
        Play();
        screen = Do("wait 0.02");
        Assert.Contains("BombSlot1: FreezeBomb", screen);
        Assert.Contains("BombSlot2: NormalBomb", screen);
    }

    [Fact]
    public void DefeatBreaksTheHomeThenSlidesInTheEndScreenWithTheScore()
    {
        Playing();
        // After losing: at once a pause, the wall gone and break particles; slider 0 by 0.5 s;
        // break object gone by 2 s, no end screen yet; from 3 s time stands at 0 and the screen,
        // starting above the top, reaches y 960 a second later, showing Score 7 for 10 money and 5
        // experience.
        SF.getMoney = 10;
        SF.getExperience = 5;
        SF.BB_ChangeHP(-100);
        Do("wait 0.02");
        Assert.Equal(BB_GameType.Pause, BB_GameController._instance.bb_gameType);
        Assert.Null(GameObject.Find("HomeWall"));
        Assert.True(GameObject.Find("BreakParticles").GetComponent<ParticleSystem>().isPlaying);
        Do("wait 0.5");
        Assert.Equal(0, SF.hpSlider.value);

        Do("wait 1.5");
        Assert.Null(GameObject.Find("BreakHome"));
        Assert.Null(GameObject.Find("EndUI"));
        Do("wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Score 7", Do("wait 0.02"));
        Assert.True(SF.EndUI.transform.position.y > Screen.height);
        Assert.Contains("End screen at y 960, Score 7", Do("wait 1"));
    }

    [Fact]
    public void SurvivingEndTimeOfPlayWinsTheGame()
    {
        Play();
        // The hint's pause stops the 2 s clock; after the touch the end screen comes between 1.9
        // and 2.1 s, with score 0.
        SF.EndTime = 2;
        Do("wait 3");
        Assert.Null(GameObject.Find("EndUI"));

        Do("click Hint");
        Do("wait 1.9");
        Assert.Null(GameObject.Find("EndUI"));
        Assert.Contains("Score 0", Do("wait 0.2"));
        Assert.Equal(BB_GameType.Pause, BB_GameController._instance.bb_gameType);
        Assert.Contains("End screen at y 960", Do("wait 1"));
    }
}
