/*
 * Base for enemy state objects: each keeps its owning enemy component and object, and by default
 * removing a state takes it out of the owner's list.
 */
using UnityEngine;

public abstract class BB_EnemyStateBase
{
    //暂存自己的行为
    protected BB_EnemyBase context;
    //暂存改行为的物体
    protected GameObject enemy;
    //行为
    public abstract void StateAction();
    //改变自己行为
    public abstract void StateChange();
    //初始化行为
    public BB_EnemyStateBase(BB_EnemyBase c,GameObject e)
    {
        context = c;
        enemy = e;
    }
    //移除自己的行为
    public virtual void RemoveState()
    {
        context.bb_currentState.Remove(this);
    }
}
