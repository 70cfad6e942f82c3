/// <summary>
/// Enemy state that restarts the orc attack animation and hits the home. The first StateAction
/// deals the enemy's attack at once, then again every bb_attack_speed seconds, e.g. attack 5 and
/// speed 1.5 takes 5 HP every 1.5 s.
/// </summary>
public class BB_SEAttackState : BB_EnemyStateBase
{
    private float timer;
    
    public BB_SEAttackState(BB_EnemyBase character, UnityEngine.GameObject owner) : base(character, owner)
    {
        context.ani.Stop();
        context.ani.clip = context.ani.GetClip("orc_attack_repeatedly");
        context.ani.Play();
    }

    public override void StateAction()
    {
        if (timer <= 0)
        {
           enemy.GetComponent<UnityEngine.AudioSource>().Play();
           BB_SFController._instance.BB_ChangeHP(-context.bb_enemyBaseData.bb_attack);
            timer = context.bb_enemyBaseData.bb_attack_speed;
            context.ani.Play();
        }
        else
        {
            this.timer -= UnityEngine.Time.deltaTime;
        }
    }

    public override void StateChange()
    {
        
    }
}
