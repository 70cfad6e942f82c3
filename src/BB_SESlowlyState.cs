public class BB_SESlowlyState : BB_EnemyStateBase
{
    private float cutValue;
    private float keepTime;
    private float timer;
    private float origSpeed;
    public BB_SESlowlyState(float cutValue, float keepTime, BB_EnemyBase character, UnityEngine.GameObject owner) : base(
        character, owner)
    {
        this.cutValue = cutValue;
        this.keepTime = keepTime;
        this.origSpeed = context.bb_enemyBaseData.bb_move_speed;
        context.bb_enemyBaseData.bb_move_speed *= cutValue;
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
            context.bb_enemyBaseData.bb_move_speed =origSpeed;
            RemoveState();
        }
    }

    public override void StateChange()
    {
        
    }
}
