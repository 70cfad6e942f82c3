/// <summary>
/// State with no data whose StateAction and StateChange both do nothing.
/// </summary>
public class BB_SEExiteSlowlyState : BB_EnemyStateBase
{
    public BB_SEExiteSlowlyState(BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
    }

    public override void StateAction()
    {
        
    }

    public override void StateChange()
    {
        
    }
}
