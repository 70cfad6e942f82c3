/*
 * Freeze explosion trigger: each enemy that enters it is slowed, using the speed cut and duration
 * from the shared player freeze-bomb data.
 */
using UnityEngine;

public class BB_FreezeBoom:BB_GameBase
{
    //构造函数
    public BB_FreezeBoom()
    {

    }

    #region 底层接口
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == BB_Tags.enemy)
        {
            other.GetComponent<BB_IEnemyController>().BB_Slowly(BB_PlayerFreezeBomb.bb_playerBombData.bb_speed_cut,BB_PlayerFreezeBomb.bb_playerBombData.bb_keep_time);
        }
    }
    #endregion
}
