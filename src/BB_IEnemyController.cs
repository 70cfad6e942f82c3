using UnityEngine;

/// <summary>
/// 敌人控制器接口
/// </summary>
public interface BB_IEnemyController
{
    /// <summary>
    /// 移动
    /// </summary>
    void BB_Move();
    /// <summary>
    /// 缓慢进入
    /// </summary>
    /// <param name="cutValue">Cut value.</param>
    void BB_EnterSlowly(float cutValue);
    /// <summary>
    /// 缓慢退出
    /// </summary>
    void BB_ExiteSlowly();
    /// <summary>
    /// 燃烧
    /// </summary>
    /// <param name="damage">Damage.</param>
    /// <param name="keepTime">Keep time.</param>
    void BB_Burn(int damage, float keepTime);
    /// <summary>
    /// 受击
    /// </summary>
    /// <param name="damage">Damage.</param>
    void BB_UnderAttack(int damage);
    /// <summary>
    /// 缓慢
    /// </summary>
    /// <param name="cutValue">Cut value.</param>
    /// <param name="keepTime">Keep time.</param>
    void BB_Slowly(float cutValue, float keepTime);
    /// <summary>
    /// 死亡
    /// </summary>
    void BB_Dead();
    /// <summary>
    /// 眩晕
    /// </summary>
    /// <param name="keepTime">Keep time.</param>
    void BB_Dizzily(float keepTime);
    /// <summary>
    /// 龟壳
    /// </summary>
    /// <param name="keepTime">Keep time.</param>
    void BB_Chicken(float keepTime);
    /// <summary>
    /// 停止
    /// </summary>
    /// <param name="keepTime">Keep time.</param>
    void BB_Stop(float keepTime);
    /// <summary>
    /// 攻击
    /// </summary>
    void BB_Attack();
}
