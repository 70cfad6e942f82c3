/*
 * Holds one row of the bb_goods_base table, read from seven string columns in field order. The
 * goods classes load it by id name and use its cooling and keep times.
 */
using UnityEngine;

public class BB_GoodsBaseData : BB_IDataBase<BB_GoodsBaseData>
{
    public string bb_id_name;
    public int bb_price;
    public float bb_keep_time;
    public float bb_cooling_time;
    public string bb_name;
    public string bb_info;
    public int bb_buy_level;

    public string _table
    {
        get { return "bb_goods_base"; }
    }

    /// <summary>
    /// Empty numeric columns become 0. A bad or missing column quits the application but still
    /// returns this.
    /// </summary>
    public BB_GoodsBaseData Parse(string[] data)
    {
        try
        {
            bb_id_name = data[0];
            bb_price = int.Parse((data[1] == string.Empty) ? "0" : data[1]);
            bb_keep_time = float.Parse((data[2] == string.Empty) ? "0" : data[2]);
            bb_cooling_time = float.Parse((data[3] == string.Empty) ? "0" : data[3]);
            bb_name = data[4];
            bb_info = data[5];
            bb_buy_level = int.Parse((data[6] == string.Empty) ? "0" : data[6]);
        }
        catch
        {
            Application.Quit();
        }
        return this;
    }
}
