/*
 * Spawns enemies from the pool at random intervals and at random x positions between two points,
 * and pauses spawning while a stop-time countdown is running.
 */
using UnityEngine;
public class BB_EnemyMaker : BB_GameBase
{
    //暂存敌人预制体
    public GameObject[] enemyPrefabs;
    //产生敌人的起点
    public Transform startPoint;
    //产生敌人的终点
    public Transform endPoint;
    //记录产生间隔时间
    private float time;
    //产生计时器
    private float makeTimer;
    //停止计时器
    private float stopTimer;
    //最小创建敌人时间
    public float minTime = 3f;
    //最大创建敌人时间
    public float maxTime = 8f;
    //构造函数
    public BB_EnemyMaker()
    {

    }
    #region 底层接口
    protected override void bb_Start()
    {
        base.bb_Start();
        BB_StopTimeGoodsController.bb_StopTime += BB_TimeStop;
    }

    protected override void bb_OtherUpdate()
    {
        base.bb_OtherUpdate();
        // While stopTimer is positive, neither the spawn timer nor spawning advances; BB_TimeStop
        // sets it to the event's duration.
        if (stopTimer <= 0)
        {
            if (makeTimer > time)
            {
                // Each spawn lowers the upper bound by 0.1 while it is above 4, so with the
                // default bounds the intervals shrink from 3–8 toward 3–4 seconds after about 40
                // spawns.
                if (maxTime > 4)
                {
                    maxTime -= 0.1f;
                }               


                // enemyPrefabs needs at least one entry, and the pool is looked up by the chosen
                // prefab's name.
                int enemyIndex = Random.Range(0, enemyPrefabs.Length);
                float xPosition = Random.Range(startPoint.position.x, endPoint.position.x);


                BB_ObjectPool._instance.Get(enemyPrefabs[enemyIndex].name,
                    new Vector3(xPosition, startPoint.position.y, startPoint.position.z), Quaternion.Euler(0, 180, 0));
                makeTimer = 0;
                time = Random.Range(minTime, maxTime);


            }
            makeTimer += Time.deltaTime;
        }
        else
        {
            stopTimer -= Time.deltaTime;
        }
    }

    private void OnDestroy()
    {
        BB_StopTimeGoodsController.bb_StopTime -= BB_TimeStop;
    }
    #endregion
    #region 自己定义的接口
    private void BB_TimeStop(float keepTime)
    {
        stopTimer=keepTime;
    }
    #endregion
}
