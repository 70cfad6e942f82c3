/*
 * Holds the player's single progress row from bb_player_data: id, level, money and two experience
 * counters. Parse reads five columns in order, treats blank cells as 0 and quits the application
 * if any cell fails to parse. It returns the same instance, which BB_Player keeps in a static
 * field.
 */
using UnityEngine;

public class BB_PlayerData : BB_IDataBase<BB_PlayerData>
{
    public int bb_id;
    public int bb_level;
    public int bb_money;
    public int bb_use_experience;
    public int bb_experience;
    #region IDataBase implementation

    public string _table {
        get {
            return "bb_player_data";
        }
    }

    public BB_PlayerData Parse(string[] data)
    {
        try {
            bb_id = int.Parse(data [0] == string.Empty ? "0" : data [0]);
            bb_level = int.Parse(data [1] == string.Empty ? "0" : data [1]);
            bb_money = int.Parse(data [2] == string.Empty ? "0" : data [2]);
            bb_use_experience = int.Parse(data [3] == string.Empty ? "0" : data [3]);
            bb_experience = int.Parse(data [4] == string.Empty ? "0" : data [4]);
        } catch {
            Application.Quit();
        }
        return this;
    }
    #endregion
}
