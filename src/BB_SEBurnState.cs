/// <summary>
/// Damage-over-time state that subtracts damage about once per second while hp is positive and
/// keepTime has not passed. The first tick lands at once because frequency starts at 1, so a 3 s
/// burn hits about three times. It then resets its counters and calls RemoveState. If hp is already
/// 0 or below, it adds a dead state instead.
/// </summary>
public class BB_SEBurnState : BB_EnemyStateBase
{
    private int damage;
    private float keepTime;
    private float timer;
    private float frequency = 1f;
    
    public BB_SEBurnState(int damage, float keepTime, BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        this.keepTime = keepTime;
        this.damage = damage;
    }

    public override void StateAction()
    {
        if (context.bb_enemyBaseData.bb_hp > 0)
        {
             if (timer < this.keepTime)
             {
                 frequency += UnityEngine.Time.deltaTime;
                 if (frequency>=1f)
                 {
                     context.bb_enemyBaseData.bb_hp -= damage;
                    frequency = 0f;
                 }
                 timer += UnityEngine.Time.deltaTime;
             }
             else
             {
                 timer = 0f;
                 frequency = 1f;
                 RemoveState();
             }
        }
        else
        {
            StateChange();
        }
    }

    public override void StateChange()
    {
        timer = 0;
        frequency = 1f;
        context.bb_currentState.Add(new BB_SEDeadState(context, enemy));
    }
}
