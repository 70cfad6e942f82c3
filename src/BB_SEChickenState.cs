/// <summary>
/// State that only stores its keep time; its StateAction and StateChange do nothing.
/// </summary>
public class BB_SEChickenState : BB_EnemyStateBase
{
    private float keepTime;
    
    public BB_SEChickenState(float keepTime, BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        this.keepTime = keepTime;
    }

    public override void StateAction()
    {
        
    }

    public override void StateChange()
    {
        
    }
}
