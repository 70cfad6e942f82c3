/// <summary>
/// Freeze state. Its constructor moves every current state into a private list, empties the enemy's
/// list and stops the animation, so once added it is the only state that runs and the saved states
/// do not advance. After keepTime seconds, RemoveState puts them back and resumes the animation.
/// </summary>
public class BB_SEStopState : BB_EnemyStateBase
{
    private float keepTime;
    private float timer;
    private System.Collections.Generic.List<BB_EnemyStateBase> tempStatesBox;
    public BB_SEStopState(float keepTime,BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        tempStatesBox =new System.Collections.Generic.List<BB_EnemyStateBase>();
        this.keepTime = keepTime;
        for (int i = 0; i < context.bb_currentState.Count; i++)
        {
            tempStatesBox.Add(context.bb_currentState[i]);
        }
        context.bb_currentState.Clear();
        context.ani.Stop();
    }

    public override void StateAction()
    {
        if (this.timer< this.keepTime)
        {
            this.timer += UnityEngine.Time.deltaTime;
        }
        else
        {
            RemoveState();
        }
    }

    public override void StateChange()
    {
        
    }
    public override void RemoveState()
    {
        base.RemoveState();
        timer =0f;
        for (int i = 0; i < tempStatesBox.Count; i++)
        {
            context.bb_currentState.Add(tempStatesBox[i]);
        }
        context.ani.Play();
    }
}
