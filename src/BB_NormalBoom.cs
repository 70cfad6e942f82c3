/*
 * Normal explosion trigger: enemies inside take damage equal to the player's normal-bomb power,
 * and any other bomb it touches is detonated, which chains explosions.
 */
using UnityEngine;

public class BB_NormalBoom:BB_GameBase
{
    //构造函数
    public BB_NormalBoom()
    {

    }

    #region 底层接口
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == BB_Tags.enemy)
        {
            other.GetComponent<BB_IEnemyController>().BB_UnderAttack(BB_PlayerNormalBomb.bb_playerBombData.bb_power);
        }
        if(other.transform.tag == BB_Tags.bomb)
        {
            other.GetComponent<BB_IBombController>().BB_Boom();
        }
    }
    #endregion
}
