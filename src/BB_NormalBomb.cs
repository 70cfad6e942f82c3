/*
 * Bomb data component for the normal bomb: on wake-up it loads its row from bb_bomb_base, and
 * bb_name reads the id from that row.
 */
using UnityEngine;

public class BB_NormalBomb : BB_BombBase
{
    //炸弹的基本属性
    [HideInInspector]
    public BB_BombBaseData bb_bombBaseData;
    //构造函数
    public BB_NormalBomb()
    {

    }
    //获取炸弹名称
    public override string bb_name
    {
        get { return bb_bombBaseData.bb_id_name; }
    }
    #region 底层接口
    protected override void BB_InitData()
    {
        bb_bombBaseData = BB_DB.Instance.GetSimpleData<BB_BombBaseData>("select * from bb_bomb_base where bb_id_name='NormalBomb'");
    }
    #endregion
}
