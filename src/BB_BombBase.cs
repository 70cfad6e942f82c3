/*
 * Base for bomb components: after the base wake-up hook runs, each subclass loads its own data
 * through BB_InitData and exposes a name.
 */
using UnityEngine;

public abstract class BB_BombBase:BB_GameBase
{

    public abstract string bb_name
    {
        get;
    }

    protected BB_BombBase()
    {

    }

    #region 底层接口
    protected override void bb_Awake()
    {
        base.bb_Awake();
        BB_InitData();
    }
    #endregion
    #region 自己定义的接口
    protected abstract void BB_InitData();
    #endregion
}
