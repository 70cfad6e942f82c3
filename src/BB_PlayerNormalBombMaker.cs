/*
 * Clickable button that throws a normal bomb from the pool at point, then runs a cooldown shown by
 * a fill mask on its first child image.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BB_PlayerNormalBombMaker : BB_PlayerNormalBomb,IPointerClickHandler
{
    //暂存产生炸弹的位置
    public Transform point;
    //冷却时间计时器
    private float timer;
    //冷却动画
    private Image mask;
    //构造函数
    public BB_PlayerNormalBombMaker()
    {

    }
    #region 底层接口
    protected override void bb_Start()
    {
        base.bb_Start();
        mask = transform.GetChild(0).gameObject.GetComponent<Image>();
        mask.fillAmount = 0;
    }
    protected override void bb_OtherUpdate()
    {
        base.bb_OtherUpdate();
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            // The mask shows the remaining cooldown: with bb_cooling_time 5 and 2 seconds left,
            // fillAmount is 0.4.
            mask.fillAmount = timer / bb_playerBombData.bb_cooling_time;
        }
    }
    #endregion
    #region 自己定义的接口
    //创建炸弹
    private void MakeBomb()
    {
        if (timer <= 0)
        {
            GetComponent<AudioSource>().Play();
            timer = bb_playerBombData.bb_cooling_time;
            mask.fillAmount = 1;
            // bb_name is the player's bomb id, so the pooled bomb prefab must carry that name; the
            // force of 500 points forward, tilted 45 degrees upward.
            GameObject bomb = BB_ObjectPool._instance.Get(bb_name, point.position, Quaternion.identity);
            //45度抛物线公式
            bomb.GetComponent<Rigidbody>().AddForce(Quaternion.Euler(-45, 0, 0) * Vector3.forward * 500);
        }
    }
    #endregion
    #region 接口
    public void OnPointerClick(PointerEventData eventData)
    {
        MakeBomb();
    }
    #endregion
}
