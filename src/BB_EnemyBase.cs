/*
 * Base for enemies: holds the active state objects, the animation and the data row, and reloads
 * that data through BB_InitData each time the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class BB_EnemyBase : BB_GameBase
{
    //记录当前状态
    public List<BB_EnemyStateBase> bb_currentState;
    //暂存自己的动作
    [HideInInspector]
    public Animation ani;
    //暂存自己的基础数据
    public BB_EnemyBaseData bb_enemyBaseData;

    #region 底层接口
    protected override void bb_Awake()
    {
        
        base.bb_Awake();
        bb_currentState = new List<BB_EnemyStateBase>();
        
    }
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        BB_InitData();
    }
    #endregion
    #region 自己定义的接口
    protected abstract void BB_InitData();
    #endregion
}
