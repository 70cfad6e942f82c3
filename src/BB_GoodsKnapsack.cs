/*
 * Places the player's equipped goods into two UI slots at start. Prefabs are indexed by name, and
 * the goods entries at positions 1 and 2 are taken from bb_goods. For each entry, a copy of the
 * prefab whose name matches its bb_id_name is created inside the matching slot.
 */
using System.Linq;
using UnityEngine;
public class BB_GoodsKnapsack : BB_Player
{
    public GameObject[] goodsPrefab;
    public GameObject position01;
    public GameObject position02;
    
    private System.Collections.Generic.Dictionary<string, GameObject> goodsList;

    protected override void bb_Awake()
    {
        base.bb_Awake();
        goodsList = new System.Collections.Generic.Dictionary<string, GameObject>();
    }

    protected override void bb_Start()
    {
        base.bb_Start();
        // Prefab names must be unique, since Dictionary.Add throws on a repeated key.
        foreach (var prefab in goodsPrefab)
        {
            goodsList.Add(prefab.name,prefab);
        }
        // A new entry is used when no goods have position 1; if several do, the first is taken.
        BB_PlayerGoodsData data01 = new BB_PlayerGoodsData();
        if (bb_goods.Where(a=>a.bb_position==1).Count()>0)
        {
            data01 = bb_goods.Where(a=>a.bb_position==1).First();
        }
        BB_PlayerGoodsData data02 = new BB_PlayerGoodsData();
        if (bb_goods.Where(a=>a.bb_position==2).Count()>0)
        {
            data02 = bb_goods.Where(a=>a.bb_position==2).First();
        }
        // Only a goods id with a prefab of the same name gets an instance; otherwise nothing is
        // created in that slot.
        if (goodsList.ContainsKey(data01.bb_id_name))
        {
            GameObject prefab = goodsList[data01.bb_id_name];
            prefab = Instantiate(prefab, position01.transform.position, Quaternion.identity) as GameObject;
            prefab.transform.SetParent(position01.transform);
            prefab.transform.localScale = Vector3.one;
            // The item is 13 units smaller than its slot on each axis, e.g. a 100x80 slot gives an
            // 87x67 item.
            prefab.GetComponent<RectTransform>().sizeDelta = new Vector2(position01.GetComponent<RectTransform>().sizeDelta.x-13,position01.GetComponent<RectTransform>().sizeDelta.y-13);
        }

        if (goodsList.ContainsKey(data02.bb_id_name))
        {
            GameObject prefab = goodsList[data02.bb_id_name];
            prefab = Instantiate(prefab, position02.transform.position, Quaternion.identity) as GameObject;
            prefab.transform.SetParent(position02.transform);
            prefab.transform.localScale = Vector3.one;
            prefab.GetComponent<RectTransform>().sizeDelta = new Vector2(position02.GetComponent<RectTransform>().sizeDelta.x-13,position02.GetComponent<RectTransform>().sizeDelta.y-13);
        }
    }
    
}
