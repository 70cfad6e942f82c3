/// <summary>
/// One-shot hit that subtracts damage and adds a dead state if hp falls to 0 or below, e.g. hp 10
/// with damage 12 gives -2. It then calls RemoveState.
/// </summary>
public class BB_SEUnderAttackState : BB_EnemyStateBase
{
    private int damage;
    public BB_SEUnderAttackState(int damage, BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
          this.damage = damage;
    }

    public override void StateAction()
    {
        context.bb_enemyBaseData.bb_hp -= damage;
        if (context.bb_enemyBaseData.bb_hp <= 0)
        {
            this.StateChange();
        }
         RemoveState();
    }

    public override void StateChange()
    {
        context.bb_currentState.Add(new BB_SEDeadState(context, enemy));
    }
}
