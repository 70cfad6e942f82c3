/// <summary>
/// Final state. Its constructor empties the enemy's state list, and its action returns the enemy to
/// the object pool. Removing it adds the enemy's money and experience to BB_SFController's totals.
/// </summary>
public class BB_SEDeadState : BB_EnemyStateBase
{
    public BB_SEDeadState(BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        context.bb_currentState.Clear();
    }

    public override void StateAction()
    {
        BB_ObjectPool._instance.Set(enemy);
        RemoveState();
    }

    public override void StateChange()
    {
        
    }
    public override void RemoveState()
    {
        base.RemoveState();
        BB_SFController._instance.getMoney += context.bb_enemyBaseData.bb_money;
        BB_SFController._instance.getExperience += context.bb_enemyBaseData.bb_experience;
    }
}
