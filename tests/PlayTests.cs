using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class PlayTests : GameTest
{
    static float Mask(Component icon) => icon.transform.GetChild(0).GetComponent<Image>().fillAmount;

    /// <summary>An enemy from the pool, facing the home, at z on the middle of the road.</summary>
    static T Enemy<T>(string name, float z) =>
        BB_ObjectPool._instance.Get(name, new Vector3(0, 0.5f, z), Quaternion.Euler(0, 180, 0)).GetComponent<T>();

    /// <summary>
    /// Drops the first three characters of each state's type name, so expected strings read like
    /// "NEMoveState"; an empty list gives "".
    /// </summary>
    static string States(BB_EnemyBase enemy) => string.Join(",", enemy.bb_currentState.Select(s => s.GetType().Name.Substring(3)));

    [Fact]
    public void ThrowingABombLaunchesItAt45DegreesAndStartsTheCooldown()
    {
        Playing();
        Do("click NormalBomb");
        var icon = One<BB_PlayerNormalBombMaker>();
        var bomb = One<BB_NormalBombController>();
        Assert.True(icon.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Mask(icon));
        Assert.Equal("(0.0, 1.0, 1.0)", bomb.transform.position.ToString());
        Do("click NormalBomb");
        Assert.Single(Object.FindObjectsOfType<BB_NormalBombController>());

        // After 0.02 s, z speed is 10 × cos 45° ≈ 7.07 and y speed is the same less one 0.02 s of
        // gravity: 7.07 − 0.196 ≈ 6.87.
        Do("wait 0.02");
        var v = bomb.GetComponent<Rigidbody>().velocity;
        Assert.Equal(7.07f, v.z, 2);
        Assert.Equal(7.07f - 9.81f * 0.02f, v.y, 2);
        // By 1.62 s the bomb rests at height 0.25 between z 10 and 15, and the mask has drained to
        // between 0.1 and 0.3.
        Do("wait 1.6");
        Assert.Equal(0.25f, bomb.transform.position.y, 2);
        Assert.InRange(bomb.transform.position.z, 10, 15);
        Assert.InRange(Mask(icon), 0.1f, 0.3f);

        Do("click FreezeBomb");
        Assert.Single(Object.FindObjectsOfType<BB_FreezeBombController>());
    }

    [Fact]
    public void TiltPushesLandedBombsOnly()
    {
        Playing();
        Do("click NormalBomb");
        // The normal bomb has landed by 1.7 s, while the freeze bomb thrown after it is still
        // airborne, so only the landed one gains x speed, about 1 after 0.1 s.
        Do("wait 1.7");
        Do("click FreezeBomb");
        Do("tilt 1 0");
        Do("wait 0.1");
        Assert.Equal(1f, One<BB_NormalBombController>().GetComponent<Rigidbody>().velocity.x, 2);
        Assert.Equal(0f, One<BB_FreezeBombController>().GetComponent<Rigidbody>().velocity.x);
    }

    [Fact]
    public void ABombThatTouchesAnEnemyExplodesAndComesBackFromThePool()
    {
        Playing();
        // At z 15 the enemy lies on the bomb's path, so within 2 s the bomb is back in the pool
        // and the enemy's hp is down to 10.
        var enemy = Enemy<BB_EnemyBase>("NormalEnemy", 15);
        Do("click NormalBomb");
        var bomb = One<BB_NormalBombController>().gameObject;
        Do("wait 2");
        Assert.False(bomb.activeSelf);
        Assert.Equal(10, enemy.bb_enemyBaseData.bb_hp);
        var blast = One<BB_NormalBoom>().gameObject;
        Do("wait 1");
        Assert.False(blast.activeSelf);

        Do("click NormalBomb");
        Assert.Same(bomb, One<BB_NormalBombController>().gameObject);
    }

    [Fact]
    public void ANormalBlastSetsOffTheBombsInIt()
    {
        Playing();
        var first = BB_ObjectPool._instance.Get("NormalBomb", new Vector3(0, 0.3f, 10), Quaternion.identity);
        var second = BB_ObjectPool._instance.Get("FreezeBomb", new Vector3(0.6f, 0.3f, 10), Quaternion.identity);
        Do("wait 0.1");
        // The bombs are 0.6 apart on x, so 0.04 s after the first goes off the freeze bomb is
        // pooled and one freeze blast exists.
        first.GetComponent<BB_IBombController>().BB_Boom();
        Do("wait 0.04");
        Assert.False(second.activeSelf);
        Assert.Single(Object.FindObjectsOfType<BB_FreezeBoom>());
    }

    [Theory]
    [InlineData("NormalEnemy", 1f)]
    [InlineData("StrongEnemy", 0.7f)]
    public void AFreezeBlastSlowsEnemiesForItsKeepTime(string name, float speed)
    {
        Playing();
        var enemy = Enemy<BB_EnemyBase>(name, 15);
        // Each blast cuts half the current speed and later gives that amount back: speed 1 goes
        // 0.5, then 0.25, then 0.75 when the first wears off (+0.5), then 1 (+0.25); 0.7 goes
        // 0.35, 0.175, 0.525, 0.7.
        BB_ObjectPool._instance.Get("FreezeBomb", enemy.transform.position, Quaternion.identity);
        Do("wait 0.06");
        Assert.Equal(speed / 2, enemy.bb_enemyBaseData.bb_move_speed, 3);
        Do("wait 1");
        BB_ObjectPool._instance.Get("FreezeBomb", enemy.transform.position, Quaternion.identity);
        Do("wait 0.06");
        Assert.Equal(speed / 4, enemy.bb_enemyBaseData.bb_move_speed, 3);
        Do("wait 2");
        Assert.Equal(speed * 3 / 4, enemy.bb_enemyBaseData.bb_move_speed, 3);
        Do("wait 1.5");
        Assert.Equal(speed, enemy.bb_enemyBaseData.bb_move_speed, 3);
    }

    [Fact]
    public void EnemiesComeAtRandomPlacesAtShrinkingIntervals()
    {
        Playing();
        // In 20 s the spawner makes 3 to 7 enemies within x ±2.5, facing −z; each spawn cuts
        // maxTime by 0.1 from 8, so 5 enemies leave 7.5.
        Do("wait 20");
        var enemies = Object.FindObjectsOfType<BB_EnemyBase>();
        Assert.InRange(enemies.Length, 3, 7);
        Assert.All(enemies, e => Assert.InRange(e.transform.position.x, -2.5f, 2.5f));
        Assert.All(enemies, e => Assert.Equal(-1f, e.transform.forward.z, 3));
        Assert.Equal(8 - 0.1f * enemies.Length, One<BB_EnemyMaker>().maxTime, 3);
    }

    [Fact]
    public void EnemiesWalkStopBeforeTheHomeOrAnotherEnemyAndAttackTheHome()
    {
        Playing();
        var first = Enemy<BB_EnemyBase>("NormalEnemy", 3);
        var second = Enemy<BB_EnemyBase>("StrongEnemy", 5);
        // After 4.5 s the first enemy stops at z 0.8 and attacks, sound playing and the hp slider
        // at 0.9; the second waits behind it at z 2.1 with no states.
        Do("wait 4.5");
        Assert.Equal(0.8f, first.transform.position.z, 1);
        Assert.Equal("NEAttackState", States(first));
        Assert.Equal(2.1f, second.transform.position.z, 1);
        Assert.Equal("", States(second));
        Assert.True(first.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.9f, BB_SFController._instance.hpSlider.value, 2);
    }

    [Fact]
    public void AnEnemyAtZeroHpDiesAndPays()
    {
        Playing();
        Do("wait 0.04");
        var enemy = Enemy<BB_IEnemyController>("StrongEnemy", 20);
        // 40 damage kills the strong enemy; within 0.04 s it is pooled and the round has 20 money
        // and 10 experience.
        enemy.BB_UnderAttack(40);
        Do("wait 0.04");
        Assert.False(((Component)enemy).gameObject.activeSelf);
        Assert.Equal(20, BB_SFController._instance.getMoney);
        Assert.Equal(10, BB_SFController._instance.getExperience);
    }

    [Fact]
    public void TheRemoteControlDetonatesEveryLandedBomb()
    {
        Playing();
        Do("click RemoteControl");
        var remote = One<BB_ControlGoodsController>();
        Assert.Equal(0, Mask(remote));

        Do("click NormalBomb");
        Do("wait 1.7");
        Do("click RemoteControl");
        Assert.Empty(Object.FindObjectsOfType<BB_NormalBombController>());
        Assert.Single(Object.FindObjectsOfType<BB_NormalBoom>());
        Assert.Equal(1, Mask(remote));
    }

    [Fact]
    public void TimeStopHoldsTheEnemiesAndTheSpawnerForItsKeepTime()
    {
        Playing();
        var maker = One<BB_EnemyMaker>();
        maker.minTime = maker.maxTime = 0.5f;
        var enemy = Enemy<BB_EnemyBase>("NormalEnemy", 20);
        Do("click TimeStop");
        int count = Object.FindObjectsOfType<BB_EnemyBase>().Length;
        // For 4.9 s the enemy holds at z 20, animation halted, and none spawn despite 0.5 s
        // intervals; by 5.9 s all resume, matching TimeStop's saved keep time of 5.
        Do("wait 4.9");
        Assert.Equal(20, enemy.transform.position.z);
        Assert.Equal("NEStopState", States(enemy));
        Assert.False(enemy.ani.isPlaying);
        Assert.Equal(count, Object.FindObjectsOfType<BB_EnemyBase>().Length);

        Do("wait 1");
        Assert.True(enemy.transform.position.z < 20);
        Assert.True(enemy.ani.isPlaying);
        Assert.True(Object.FindObjectsOfType<BB_EnemyBase>().Length > count);
    }

    [Theory]
    [InlineData("NormalEnemy", "NE")]
    [InlineData("StrongEnemy", "SE")]
    public void StatusEffectsWorkOnBothEnemyKinds(string name, string kind)
    {
        Playing();
        var enemy = Enemy<BB_EnemyBase>(name, 20);
        var control = (BB_IEnemyController)enemy;
        // Each effect stacks its state on the move state in call order; BB_Attack adds none.
        control.BB_Chicken(1);
        control.BB_EnterSlowly(0.5f);
        control.BB_ExiteSlowly();
        control.BB_Dizzily(1);
        control.BB_Attack();
        Assert.Equal($"{kind}MoveState,{kind}ChickenState,{kind}EnterSlowlyState,{kind}ExiteSlowlyState,{kind}DizzilyState", States(enemy));

        control.BB_Stop(1);
        Assert.Equal($"{kind}StopState", States(enemy));
        Do("wait 1.1");
        Assert.StartsWith($"{kind}MoveState", States(enemy));

        int hp = enemy.bb_enemyBaseData.bb_hp;
        // A burn of hp/4 over 1.5 has taken half the hp by 2 s, e.g. 40 → 20.
        control.BB_Burn(hp / 4, 1.5f);
        Do("wait 2");
        Assert.Equal(hp / 2, enemy.bb_enemyBaseData.bb_hp);
        control.BB_Burn(hp, 5);
        Do("wait 0.06");
        Assert.False(enemy.gameObject.activeSelf);

        enemy = Enemy<BB_EnemyBase>(name, 20);
        ((BB_IEnemyController)enemy).BB_Dead();
        Do("wait 0.04");
        Assert.False(enemy.gameObject.activeSelf);
    }
}
