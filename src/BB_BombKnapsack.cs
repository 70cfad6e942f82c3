/*
 * Fills the backpack UI with bomb icons. Start registers the icon prefabs by object name, picks
 * the player's bomb for each numbered slot, and then clones the matching icon into that slot.
 * bombDatas is sized in Awake to the slot count, so Awake has to run before Start.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class BB_BombKnapsack : BB_Player
{
    //炸弹icon对象列表
    public GameObject[] bombIconPrefab;
    //放置炸弹icon的背包位置
    public GameObject[] positions;
    //记录炸弹object名与其自身
    private Dictionary<string, GameObject> bombList;
    //记录炸弹数据
    private BB_PlayerBombData[] bombDatas;

    public BB_BombKnapsack()
    {

    }

    #region 底层接口
    protected override void bb_Awake()
    {
        base.bb_Awake();
        bombList = new Dictionary<string, GameObject>();
        bombDatas = new BB_PlayerBombData[positions.Length];
    }
    protected override void bb_Start()
    {
        base.bb_Start();
        //记录
        foreach (GameObject b in bombIconPrefab)
        {
            // Keys are prefab names, so two icon prefabs with the same name make Add throw.
            bombList.Add(b.name, b);
        }
        //获取炸弹
        GetBomb();
        //录入背包
        InputKnapsack();
    }
    #endregion
    #region 自己定义的接口
    //获取炸弹
    private void GetBomb()
    {
        // Slot numbers start at 1: a bomb with bb_position 2 goes to bombDatas[1], and slots with
        // no bomb stay null.
        for (int i = 1; i <= bombDatas.Length; i++)
        {
            if (bb_bombs.Where(a => a.bb_position == i).Count() > 0)
            {
                bombDatas[i - 1] = bb_bombs.Where(a => a.bb_position == i).First();
            }
        }
    }
    //录入背包
    private void InputKnapsack()
    {
        for (int i = 0; i < positions.Length; i++)
        {
            if (bombDatas[i] != null && bombList.ContainsKey(bombDatas[i].bb_id_name))
            {
                GameObject go = bombList[bombDatas[i].bb_id_name];
                go = Instantiate(go, positions[i].transform.position, Quaternion.identity) as GameObject;
                go.transform.SetParent(positions[i].transform);
                go.transform.localScale = Vector3.one;
                // The icon is 13 units smaller than its slot in each direction, so a 100x100 slot
                // gives an 87x87 icon.
                go.GetComponent<RectTransform>().sizeDelta=
                    new Vector2(positions[i].GetComponent<RectTransform>().sizeDelta.x-13,positions[i].GetComponent<RectTransform>().sizeDelta.y-13);
            }
        }
    }
    #endregion
}
