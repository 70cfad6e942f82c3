/*
 * Drives a thrown freeze bomb. It explodes on touching an enemy, and after it first touches ground
 * it follows player move input and detonate events until it is disabled.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class BB_FreezeBombController : BB_GameBase, BB_IBombController
{
    //暂存爆炸特效
    private GameObject boom;
    //获取场景
    private bool getPlane;
    //产生爆炸特效名称
    private string boomName = "FreezeBoom";

    //构造函数
    public BB_FreezeBombController()
    {

    }

    #region 底层接口实现
    //当炸弹对象被激活后的方法
    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
    }
    //当炸弹对象被隐藏后的方法
    protected override void bb_OnDisable()
    {
        base.bb_OnDisable();
        // Unsubscribing here and resetting velocity and getPlane lets a pooled bomb start again
        // from its thrown state when it is reused.
        BB_PlayerController.bb_BombMove -= BB_Move;
        BB_ControlGoodsController.bb_Detonate -= BB_Boom;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        getPlane = false;
    }
    //当炸弹对象触发碰撞事件时的方法
    public void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == BB_Tags.enemy)
        {
            BB_Boom();
        }
        // getPlane makes the handlers subscribe only once per activation, however many ground
        // contacts follow.
        if (!getPlane && other.transform.tag == BB_Tags.ground)
        {
            getPlane = true;
            BB_PlayerController.bb_BombMove += BB_Move;
            BB_ControlGoodsController.bb_Detonate += BB_Boom;
        }
    }
    #endregion
    #region 接口实现
    //爆炸的功能接口
    public void BB_Boom() 
    {
        //在爆炸位置产生特效
        boom = BB_ObjectPool._instance.Get(boomName, transform.position, Quaternion.identity);

        // The effect is fetched before the bomb itself is returned to the pool.
        BB_ObjectPool._instance.Set(gameObject);
    }
    public void BB_Move(Vector3 dir)
    {
        GetComponent<Rigidbody>().AddForce(dir * BB_PlayerFreezeBomb.bb_playerBombData.bb_speed);
    }
    #endregion
}
