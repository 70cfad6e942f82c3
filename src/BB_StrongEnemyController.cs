/*
 * Runs one enemy as a list of state objects. On each enemy update it raycasts ahead to choose
 * between moving and attacking, then calls StateAction on every state in the list. The public BB_
 * methods each add a state, but BB_Move and BB_Attack refuse duplicates and refuse while a dizzily
 * or stop state is present. Enabling the object, including reuse from the pool, adds a move state
 * and subscribes to the time-stop broadcast. Disabling clears the states and unsubscribes.
 */
using System.Linq;
public class BB_StrongEnemyController : BB_StrongEnemy,BB_IEnemyController
{
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        BB_Move();
        BB_StopTimeGoodsController.bb_StopTime +=BB_Stop;
    }
    
    protected override void bb_EnemyUpdate()
    {
        base.bb_EnemyUpdate();
        CheckForward();
        // Count is read on each pass, so states added or removed by StateAction calls change what
        // this loop visits in the same frame.
        for (int i = 0; i < bb_currentState.Count; i++)
        {
            this.bb_currentState[i].StateAction();
        }
    }
    
    protected override void bb_OnDisable()
    {
        base.bb_OnDisable();
        // Clearing here means a pooled enemy comes back with no leftover states.
        this.bb_currentState.Clear();
        BB_StopTimeGoodsController.bb_StopTime -=BB_Stop;
    }

    private void CheckForward()
    {
        UnityEngine.RaycastHit hit;
        // Looks 0.8 units ahead on the Home, Enemy and Wall layers, using the BB_Tags strings as
        // layer names.
        if (UnityEngine.Physics.Raycast(transform.position, transform.forward, out hit, 0.8f,UnityEngine.LayerMask.GetMask(BB_Tags.home,BB_Tags.enemy,BB_Tags.wall)))
        {
            // When blocked, one move state is dropped so the enemy halts, and only a Home hit also
            // starts an attack.
            if (bb_currentState.Where(a => a.GetType().Name == "BB_SEMoveState").Count() > 0)
            {
                this.bb_currentState.Remove(this.bb_currentState.Where(a => a.GetType().Name == "BB_SEMoveState").First());
            }
            if (hit.transform.tag == BB_Tags.home)
            {
                BB_Attack();
            }
        }
        else
        {
            // With a clear path, BB_Move adds a move state unless one already exists or a dizzily
            // or stop state blocks it.
            BB_Move();
        }
    }

    public void BB_Burn(int damage, float keepTime)
    {
        this.bb_currentState.Add(new BB_SEBurnState(damage, keepTime, this, gameObject));
    }

    public void BB_Chicken(float keepTime)
    {
        this.bb_currentState.Add(new BB_SEChickenState(keepTime, this, gameObject));
    }
    
    public void BB_Dead()
    {
        this.bb_currentState.Add(new BB_SEDeadState(this, gameObject));
    }
    
    public void BB_Dizzily(float keepTime)
    {
        this.bb_currentState.Add(new BB_SEDizzilyState(keepTime, this, gameObject));
    }
    
    public void BB_EnterSlowly(float cutValue)
    {
        this.bb_currentState.Add(new BB_SEEnterSlowlyState(cutValue, this, gameObject));
    }
    
    public void BB_ExiteSlowly()
    {
        this.bb_currentState.Add(new BB_SEExiteSlowlyState( this, gameObject));
    }
    
    public void BB_Move()
    {
        bool allowMove=true;
        for (int i = 0; i < this.bb_currentState.Count; i++)
        {
            // GetType().ToString() gives the full type name, which equals the class name for these
            // types declared outside any namespace.
            if (bb_currentState[i].GetType().ToString()=="BB_SEMoveState"
                ||bb_currentState[i].GetType().ToString()=="BB_SEDizzilyState"
                ||bb_currentState[i].GetType().ToString()=="BB_SEStopState")
            {
                allowMove = false;
                break;
            }
        }
        if(allowMove)
            this.bb_currentState.Add(new BB_SEMoveState(this, gameObject));
    }
    
    public void BB_Slowly(float cutValue, float keepTime)
    {
        this.bb_currentState.Add(new BB_SESlowlyState(cutValue,keepTime,this,gameObject));
    }
    
    public void BB_Stop(float keepTime)
    {
        this.bb_currentState.Add(new BB_SEStopState(keepTime, this, gameObject));
    }

    public void BB_UnderAttack(int damage)
    {
        this.bb_currentState.Add(new BB_SEUnderAttackState(damage, this, gameObject));
    }

    public void BB_Attack()
    {
        bool allowAttack = true;
        for (int i = 0; i < this.bb_currentState.Count; i++)
        {
            // An attack is added only if none is running and no dizzily or stop state is present,
            // so a blocked enemy keeps a single attack state.
            if (bb_currentState[i].GetType().ToString() == "BB_SEAttackState"
                || bb_currentState[i].GetType().ToString() == "BB_SEDizzilyState"
                || bb_currentState[i].GetType().ToString() == "BB_SEStopState")
            {
                allowAttack = false;
                break;
            }
        }
        if (allowAttack)
            this.bb_currentState.Add(new BB_SEAttackState(this, gameObject));
    }
}
