/*
 * Strong enemy: the base enable step reloads its row from bb_enemy_base, and then the walk
 * animation is restarted from a stopped state.
 */
using UnityEngine;

public class BB_StrongEnemy : BB_EnemyBase
{
    //构造函数
    public BB_StrongEnemy()
    {

    }

    #region 底层接口
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        ani = GetComponent<Animation>();
        ani.Stop();
        ani.clip = ani.GetClip("orc_walk");
        ani.Play();
    }
    #endregion
    #region 自己定义的接口
    protected override void BB_InitData()
    {
        bb_enemyBaseData = BB_DB.Instance.GetSimpleData<BB_EnemyBaseData>("select * from bb_enemy_base where bb_id_name='StrongEnemy'");
    }
    #endregion
}
