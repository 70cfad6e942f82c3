/// <summary>
/// Temporary slow in which cutValue is the share of speed kept, so speed 4 with cutValue 0.25 gives
/// cutSpeed 3 and speed 1. After keepTime seconds the same cutSpeed is added back and RemoveState
/// is called, so overlapping slows each restore exactly what they took.
/// </summary>
public class BB_SESlowlyState : BB_EnemyStateBase
{
    private float cutValue;
    private float keepTime;
    private float timer;
    private float cutSpeed;
    public BB_SESlowlyState(float cutValue, float keepTime, BB_EnemyBase character, UnityEngine.GameObject owner) : base(
        character, owner)
    {
        this.cutValue = cutValue;
        this.keepTime = keepTime;
        this.cutSpeed = context.bb_enemyBaseData.bb_move_speed * (1 - cutValue);
        context.bb_enemyBaseData.bb_move_speed -= cutSpeed;
    }

    public override void StateAction()
    {
        if (timer < keepTime)
        {
            timer += UnityEngine.Time.deltaTime;
        }
        else
        {
            timer =0f;
            context.bb_enemyBaseData.bb_move_speed +=cutSpeed;
            RemoveState();
        }
    }

    public override void StateChange()
    {
        
    }
}
