/*
 * Holds one row of the bb_enemy_base table, parsed from string columns. The id, name and info text
 * come first, then seven numeric columns ending with money and experience.
 */
using UnityEngine;

public class BB_EnemyBaseData : BB_IDataBase<BB_EnemyBaseData>
{
    public string bb_id_name;
    public string bb_name;
    public string bb_info;
    public float bb_move_speed;
    public float bb_attack_speed;
    public int bb_attack;
    public int bb_hp;
    public int bb_type;
    public int bb_money;
    public int bb_experience;

    public string _table
    {
        get { return "bb_enemy_base"; }
    }

    /// <summary>
    /// Needs at least 10 columns, and an empty numeric column parses as 0. Any parse error or
    /// missing column quits the application, yet this is still returned with the fields set so far.
    /// </summary>
    public BB_EnemyBaseData Parse(string[] data)
    {
        try
        {
            bb_id_name = data[0];
            bb_name = data[1];
            bb_info = data[2];
            bb_move_speed = float.Parse(data[3] == string.Empty ? "0" : data[3]);
            bb_attack_speed = float.Parse((data[4] == string.Empty) ? "0" : data[4]);
            bb_attack = int.Parse((data[5] == string.Empty) ? "0" : data[5]);
            bb_hp = int.Parse((data[6] == string.Empty) ? "0" : data[6]);
            bb_type = int.Parse((data[7] == string.Empty) ? "0" : data[7]);
            bb_money = int.Parse((data[8] == string.Empty) ? "0" : data[8]);
            bb_experience = int.Parse((data[9] == string.Empty) ? "0" : data[9]);
        }
        catch
        {
            Application.Quit();
        }

        return this;
    }
}
