/// <summary>
/// State that stores a cut value when built; its StateAction and StateChange do nothing.
/// </summary>
public class BB_SEEnterSlowlyState : BB_EnemyStateBase
{
    private float cutValue;
    
    public BB_SEEnterSlowlyState(float cutValue,BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        this.cutValue = cutValue;
    }

    public override void StateAction()
    {
        
    }

    public override void StateChange()
    {
        
    }
}
