/*
 * Returns a pooled effect object to the pool once lifetime seconds of frame time have passed since
 * it was enabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 挂在爆破产生的特效物体
/// </summary>
public class BB_BoomDestroy : BB_GameBase
{
    //计时器
    private float timer;
    //存活时间
    public float lifetime = 1f;

    public BB_BoomDestroy()
    {

    }

    #region 底层接口
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        StartCoroutine(Timing(gameObject, lifetime));
    }
    #endregion
    #region 自己定义的接口
    private IEnumerator Timing(GameObject setObject, float time)
    {
        while (timer < time)
        {
            timer += Time.deltaTime;
            yield return 0;
        }
        // Reset so that the next reuse from the pool counts from zero again.
        timer = 0;
        BB_ObjectPool._instance.Set(setObject);
    }
    #endregion
}
