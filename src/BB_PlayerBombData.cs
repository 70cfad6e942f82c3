/*
 * Maps one row of the bb_player_bomb table onto an owned bomb record. _table names the table, and
 * Parse fills the fifteen fields from the row's columns in a fixed order and returns the same
 * instance. BB_Player receives lists of these from BB_DB.GetData, and builds new ones from shop
 * bomb data before inserting them.
 */
using UnityEngine;

public class BB_PlayerBombData : BB_IDataBase<BB_PlayerBombData>
{
    public string bb_id_name;
    public float bb_cooling_time;
    public int bb_area_x;
    public int bb_area_y;
    public int bb_power;
    public float bb_keep_time;
    public int bb_price;
    public int bb_level;
    public string bb_name;
    public string bb_info;
    public int bb_type;
    public float bb_speed;
    public float bb_speed_cut;
    public int bb_position;
    public int bb_experience;
    #region IDataBase implementation

    public string _table {
        get {
            return "bb_player_bomb";
        }
    }

    /// <summary>
    /// Column order is fixed: index 0 is the id name, 8 and 9 are the display name and info, and
    /// the rest are numbers. The array needs at least 15 entries.
    /// </summary>
    public BB_PlayerBombData Parse(string[] data)
    {
        try {
            this.bb_id_name = data [0];
            // A blank column is read as 0 instead of failing; for example, data[1] equal to ""
            // gives bb_cooling_time 0.
            this.bb_cooling_time = float.Parse(data [1] == string.Empty ? "0" : data [1]);
            this.bb_area_x = int.Parse(data [2] == string.Empty ? "0" : data [2]);
            this.bb_area_y = int.Parse(data [3] == string.Empty ? "0" : data [3]);
            this.bb_power = int.Parse(data [4] == string.Empty ? "0" : data [4]);
            this.bb_keep_time = float.Parse(data [5] == string.Empty ? "0" : data [5]);
            this.bb_price = int.Parse(data [6] == string.Empty ? "0" : data [6]);
            this.bb_level = int.Parse(data [7] == string.Empty ? "0" : data [7]);
            this.bb_name = data [8];
            this.bb_info = data [9];
            this.bb_type = int.Parse(data [10] == string.Empty ? "0" : data [10]);
            this.bb_speed = float.Parse(data [11] == string.Empty ? "0" : data [11]);
            this.bb_speed_cut = float.Parse(data [12] == string.Empty ? "0" : data [12]);
            this.bb_position = int.Parse(data [13] == string.Empty ? "0" : data [13]);
            this.bb_experience = int.Parse(data [14] == string.Empty ? "0" : data [14]);
        } catch {
            // A short array or a non-numeric cell quits the application. Fields set before the
            // failure keep their values, and the instance is still returned.
            Application.Quit();
        }
        return this;
    }

    #endregion

}
