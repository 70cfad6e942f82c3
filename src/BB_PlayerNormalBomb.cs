/*
 * Player-side normal-bomb data: the row is loaded into a static field shared by every instance,
 * and BB_LevelUp spends experience on levels up to maxLevel and writes the result back.
 */
using UnityEngine;

public class BB_PlayerNormalBomb : BB_BombBase
{
    //玩家当前该炸弹数据
    [HideInInspector]
    public static BB_PlayerBombData bb_playerBombData;
    //最高等级
    public int maxLevel = 3;
    //构建函数
    public BB_PlayerNormalBomb()
    {

    }
    //获取玩家当前炸弹名称
    public override string bb_name
    {
        get { return bb_playerBombData.bb_id_name; }
    }
    #region 底层接口
    protected override void BB_InitData()
    {
        bb_playerBombData = BB_DB.Instance.GetSimpleData<BB_PlayerBombData>
            ("select * from bb_player_bomb where bb_id_name='NormalBomb'");
    }
    #endregion
    #region 接口
    //吸收经验进行升级到下一级
    public void BB_LevelUp(ref int experience)
    {
        if (bb_playerBombData.bb_level < maxLevel)
        {
            // Each level needs level × 120 points. At level 2 with 40 stored, 200 more are needed:
            // giving 50 makes 90 and empties experience, while giving 250 reaches level 3 and
            // leaves 50 in experience.
            int neededExperience = bb_playerBombData.bb_level * 120 - bb_playerBombData.bb_experience;
            //当前所得经验小于所需升级经验
            if (neededExperience > experience)
            {
                bb_playerBombData.bb_experience += experience;
                experience = 0;
                BB_DB.Instance.UpdateData(string.
                    Format("update bb_player_bomb set bb_experience={0} where bb_id_name='NormalBomb'",
                bb_playerBombData.bb_experience));
            }
            else
            {
                // At most one level is gained per call, and the leftover stays in the ref argument
                // for further calls.
                experience = experience - neededExperience;
                bb_playerBombData.bb_level += 1;
                bb_playerBombData.bb_experience = 0;
                BB_DB.Instance.UpdateData(string.
                   Format("update bb_player_bomb set bb_level={0},bb_experience=0 where bb_id_name='NormalBomb'",
                bb_playerBombData.bb_level));
            }
        }
    }
    #endregion
}
