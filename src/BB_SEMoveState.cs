/// <summary>
/// Moves the enemy along its forward axis by bb_move_speed units per second, e.g. speed 2 covers 2
/// units each second.
/// </summary>
public class BB_SEMoveState : BB_EnemyStateBase
{
    public BB_SEMoveState(BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
    }

    public override void StateAction()
    {
        enemy.transform.position+=enemy.transform.forward*context.bb_enemyBaseData.bb_move_speed * UnityEngine.Time.deltaTime;
    }

    public override void StateChange()
    {
        
    }
}
