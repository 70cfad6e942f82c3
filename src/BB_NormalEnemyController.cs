/*
 * Runs a normal enemy as a list of state objects. Each update first probes ahead with a short ray
 * to add a move or attack state or to drop the move state, then runs every state's StateAction.
 * The public status methods only append states, and the states themselves change health, speed,
 * animation and the list. A stop state parks the other states and restores them later, and a dead
 * state clears the list, returns the enemy to the pool and pays out rewards. Move and attack are
 * added only if none is present and never while the enemy is dizzy or stopped.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class BB_NormalEnemyController : BB_NormalEnemy, BB_IEnemyController
{
    public BB_NormalEnemyController()
    {

    }
    #region 底层接口
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        // Enemies start walking as soon as they are enabled, and each stop-time event then adds a
        // stop state for its duration.
        BB_Move();
        BB_StopTimeGoodsController.bb_StopTime += BB_Stop;
    }
    protected override void bb_EnemyUpdate()
    {
        base.bb_EnemyUpdate();
        CheckForward();
        //循环调用当前状态action
        for (int i = 0; i < bb_currentState.Count; i++)
        {
            bb_currentState[i].StateAction();
        }
    }
    protected override void bb_OnDisable()
    {
        base.bb_OnDisable();
        bb_currentState.Clear();
        BB_StopTimeGoodsController.bb_StopTime -= BB_Stop;
    }
    #endregion

    #region 自己定义的接口
    private void CheckForward()
    {
        RaycastHit hit;
        // LayerMask.GetMask takes layer names, so these tag constants must also be layer names;
        // the ray runs 0.8 units from the enemy's position.
        if (Physics.Raycast(transform.position, transform.forward, out hit, 0.8f, LayerMask.GetMask(BB_Tags.home, BB_Tags.enemy,BB_Tags.wall)))
        {
            //前方检测到物体时移除Move状态
            if (bb_currentState.Where(a => a.GetType().Name == "BB_NEMoveState").Count() > 0)
            {
                bb_currentState.Remove(bb_currentState.Where(a => a.GetType().Name == "BB_NEMoveState").First());                
            }
            // Being blocked by another enemy or by a wall only stops movement; only the home
            // target starts an attack.
            if (hit.transform.tag == BB_Tags.home)
            {
                BB_Attack();
            }
        }
        else
        {
            // With a clear path, movement resumes, but BB_Move adds nothing while a move, dizzy or
            // stop state exists.
            BB_Move();
        }
    }
    #endregion

    #region 状态接口

    public void BB_Burn(int damage, float keepTime)
    {
        // Each call adds a new burn state, so repeated burns stack and tick independently.
        bb_currentState.Add(new BB_NEBurnState(damage, keepTime, this, this.gameObject));
    }

    public void BB_Chicken(float keepTime)
    {
        bb_currentState.Add(new BB_NEChickenState(keepTime, this, this.gameObject));
    }

    public void BB_Dead()
    {
        bb_currentState.Add(new BB_NEDeadState(this, this.gameObject));
    }

    public void BB_Dizzily(float keepTime)
    {
        bb_currentState.Add(new BB_NEDizzilyState(keepTime, this, this.gameObject));
    }

    public void BB_EnterSlowly(float cutValue)
    {
        bb_currentState.Add(new BB_NEEnterSlowlyState(cutValue, this, this.gameObject));
    }

    public void BB_ExiteSlowly()
    {
        bb_currentState.Add(new BB_NEExiteSlowlyState(this, this.gameObject));
    }

    public void BB_Move()
    {
        bool allowMove = true;//如果有MoveState DizzilyState StopState则不添加状态
        for (int i = 0; i < bb_currentState.Count; i++)
        {
            if (bb_currentState[i].GetType().ToString() == "BB_NEMoveState" || bb_currentState[i].GetType().ToString() == "BB_NEDizzilyState" || bb_currentState[i].GetType().ToString() == "BB_NEStopState")
            {
                allowMove = false;
                break;
            }
        }
        if (allowMove)
        {
            bb_currentState.Add(new BB_NEMoveState(this, this.gameObject));
        }
    }

    public void BB_Slowly(float cutValue, float keepTime)
    {
        // Slows stack, and each one cuts from the speed as it is at the moment the slow is
        // created.
        bb_currentState.Add(new BB_NESlowlyState(cutValue, keepTime, this, this.gameObject));
    }

    public void BB_Stop(float keepTime)
    {
        // The stop state's constructor has already emptied the list, so after this Add it is the
        // only state.
        bb_currentState.Add(new BB_NEStopState(keepTime, this, this.gameObject));
    }

    public void BB_UnderAttack(int damage)
    {
        bb_currentState.Add(new BB_NEUnderAttackState(damage, this, this.gameObject));
    }

    public void BB_Attack()
    {
        bool allowAttack = true;//如果有AttackState DizzilyState StopState则不添加状态
        for (int i = 0; i < bb_currentState.Count; i++)
        {
            if (bb_currentState[i].GetType().ToString() == "BB_NEAttackState" || bb_currentState[i].GetType().ToString() == "BB_NEDizzilyState" || bb_currentState[i].GetType().ToString() == "BB_NEStopState")
            {
                allowAttack = false;
                break;
            }
        }
        if (allowAttack)
        {
            bb_currentState.Add(new BB_NEAttackState(this, this.gameObject));
        }
    }
    #endregion  
}
#region 每个状态的实现
/// <summary>
/// Attack state: switches the animation to the attack clip and takes HP from the home on a
/// repeating timer.
/// </summary>
public class BB_NEAttackState : BB_EnemyStateBase
{
    //计时器
    private float timer;

    public BB_NEAttackState(BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        context.ani.Stop();
        context.ani.clip = context.ani.GetClip("ghost_attack_with_ball");
        context.ani.Play();
    }

    /// <summary>
    /// 按攻击速度间隔进行攻击
    /// </summary>
    public override void StateAction()
    {
        // timer starts at 0, so the first hit lands on the first update; with bb_attack_speed 2,
        // later hits come about every 2 seconds.
        if (timer <= 0)
        {
            enemy.GetComponent<AudioSource>().Play();
            BB_SFController._instance.BB_ChangeHP(-context.bb_enemyBaseData.bb_attack);
            timer = context.bb_enemyBaseData.bb_attack_speed;
            context.ani.Play();
        }
        else
        {
            timer -= Time.deltaTime;
        }
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEBurnState : BB_EnemyStateBase
{
    //伤害
    int damage;
    //持续时间
    float keepTime;
    //计时器
    float timer;
    //点燃频率计时器
    float frequency = 1f;

    public BB_NEBurnState(int damage, float keepTime, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.damage = damage;
        this.keepTime = keepTime;
    }

    public override void StateAction()
    {
        if (context.bb_enemyBaseData.bb_hp > 0)
        {
            if (timer < keepTime)
            {
                // frequency starts at 1, so damage is dealt on the first frame and then about once
                // per second while timer is below keepTime.
                frequency += Time.deltaTime;
                if (frequency >= 1f)
                {
                    context.bb_enemyBaseData.bb_hp -= damage;
                    frequency = 0f;
                }
                timer += Time.deltaTime;
            }
            else
            {
                timer = 0;
                frequency = 1f;
                RemoveState();
            }
        }
        else
        {
            // At zero HP the burn hands over to a dead state, whose constructor clears the list,
            // this burn included.
            StateChange();
        }
    }

    public override void StateChange()
    {
        timer = 0;
        frequency = 1f;
        context.bb_currentState.Add(new BB_NEDeadState(context, enemy));
    }
}

public class BB_NEChickenState : BB_EnemyStateBase
{
    float keepTime;

    public BB_NEChickenState(float keepTime, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.keepTime = keepTime;
    }

    public override void StateAction()
    {
        //do nothing
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEDeadState : BB_EnemyStateBase
{
    public BB_NEDeadState(BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        // Clearing before the caller adds this state leaves the dead state alone in the list, so
        // no other state runs after death.
        context.bb_currentState.Clear();
    }

    public override void StateAction()
    {
        BB_ObjectPool._instance.Set(enemy);
        RemoveState();
    }

    public override void StateChange()
    {
        //do nothing
    }

    public override void RemoveState()
    {
        base.RemoveState();
        // Rewards are paid when the dead state removes itself, right after the enemy goes back to
        // the pool.
        BB_SFController._instance.getMoney += context.bb_enemyBaseData.bb_money;
        BB_SFController._instance.getExperience += context.bb_enemyBaseData.bb_experience;
    }
}

/// <summary>
/// A dizzy state blocks BB_Move and BB_Attack, and since its own action does nothing, it stays
/// until the list is cleared.
/// </summary>
public class BB_NEDizzilyState : BB_EnemyStateBase
{
    float keepTime;

    public BB_NEDizzilyState(float keepTime, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.keepTime = keepTime;
    }

    public override void StateAction()
    {
        //do nothing
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEEnterSlowlyState : BB_EnemyStateBase
{
    float cutValue;

    public BB_NEEnterSlowlyState(float cutValue, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.cutValue = cutValue;
    }

    public override void StateAction()
    {
        //do nothing
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEExiteSlowlyState : BB_EnemyStateBase
{
    public BB_NEExiteSlowlyState(BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
    }

    public override void StateAction()
    {
        //do nothing
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEMoveState : BB_EnemyStateBase
{
    public BB_NEMoveState(BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
    }

    public override void StateAction()
    {
        // Speed is read every frame, so slow states take effect on a moving enemy at once.
        enemy.transform.position += enemy.transform.forward * context.bb_enemyBaseData.bb_move_speed  * Time.deltaTime;
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NESlowlyState : BB_EnemyStateBase
{
    float cutValue;
    float keepTime;
    float timer;
    float cutSpeed;

    public BB_NESlowlyState(float cutValue, float keepTime, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.cutValue = cutValue;
        this.keepTime = keepTime;
        // cutValue is the fraction of speed that is kept: speed 2 with cutValue 0.3 gives cutSpeed
        // 1.4 and leaves 0.6, and that same 1.4 is added back when keepTime ends.
        cutSpeed = context.bb_enemyBaseData.bb_move_speed * (1 - cutValue);
        context.bb_enemyBaseData.bb_move_speed -= cutSpeed;
    }

    public override void StateAction()
    {
        if (timer < keepTime)
        {
            timer += Time.deltaTime;
        }
        else
        {
            timer = 0;
            context.bb_enemyBaseData.bb_move_speed += cutSpeed;            
            RemoveState();
        }
    }

    public override void StateChange()
    {
        //do nothing
    }
}

public class BB_NEStopState : BB_EnemyStateBase
{
    //持续时间
    float keepTime;
    //计时器
    float timer;
    //暂存原来状态
    private List<BB_EnemyStateBase> tempStatesBox;

    public BB_NEStopState(float keepTime, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        tempStatesBox = new List<BB_EnemyStateBase>();
        this.keepTime = keepTime;
        // The other states are parked and the list is cleared, so none of them runs and their
        // timers do not advance during the stop.
        for (int i = 0; i < context.bb_currentState.Count; i++)
        {
            tempStatesBox.Add(context.bb_currentState[i]);
        }
        context.bb_currentState.Clear();
        context.ani.Stop();
    }

    public override void StateAction()
    {
        if (timer < keepTime)
        {
            timer += Time.deltaTime;
        }
        else
        {
            RemoveState();
        }
    }

    public override void StateChange()
    {
        //do nothing
    }

    public override void RemoveState()
    {
        base.RemoveState();
        timer = 0;
        // Parked states come back after any states added during the stop, and the current
        // animation clip plays again.
        for (int i = 0; i < tempStatesBox.Count; i++)
        {
            context.bb_currentState.Add(tempStatesBox[i]);
        }
        context.ani.Play();
    }
}

public class BB_NEUnderAttackState : BB_EnemyStateBase
{
    int damage;

    public BB_NEUnderAttackState(int damage, BB_EnemyBase c, GameObject e)
        : base(c, e)
    {
        this.damage = damage;
    }

    public override void StateAction()
    {
        context.bb_enemyBaseData.bb_hp -= damage;
        if (context.bb_enemyBaseData.bb_hp <= 0)
        {
            // StateChange runs before RemoveState, so the dead state's clear has already emptied
            // the list and the later Remove finds nothing.
            StateChange();
        }
        RemoveState();
    }

    public override void StateChange()
    {
        context.bb_currentState.Add(new BB_NEDeadState(context, enemy));
    }
}
#endregion
