/*
 * Maps one row of bb_player_goods onto an owned item record with a price, keep and cooling times,
 * text and a position slot. Parse reads seven columns in order, taking indexes 0, 4 and 5 as text,
 * and returns the same instance.
 */
using UnityEngine;

public class BB_PlayerGoodsData : BB_IDataBase<BB_PlayerGoodsData>
{
    public string bb_id_name;
    public int bb_price;
    public float bb_keep_time;
    public float bb_cooling_time;
    public string bb_name;
    public string bb_info;
    public int bb_position;
    #region IDataBase implementation

    public string _table {
        get {
            return "bb_player_goods";
        }
    }

    public BB_PlayerGoodsData Parse(string[] data)
    {
        try {
            this.bb_id_name = data [0];
            this.bb_price = int.Parse(data [1] == string.Empty ? "0" : data [1]);
            this.bb_keep_time = float.Parse(data [2] == string.Empty ? "0" : data [2]);
            this.bb_cooling_time = float.Parse(data [3] == string.Empty ? "0" : data [3]);
            this.bb_name = data [4];
            this.bb_info = data [5];
            this.bb_position = int.Parse(data [6] == string.Empty ? "0" : data [6]);
        } catch {
            Application.Quit();
        }
        return this;
    }
    #endregion
}
