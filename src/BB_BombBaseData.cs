/*
 * Holds one row of the bb_bomb_base table. Its fields are filled from an array of string columns
 * in the same order they are declared, from the id name first to the buy level last.
 */
using UnityEngine;

public class BB_BombBaseData : BB_IDataBase<BB_BombBaseData>
{
    public  string  bb_id_name           ;
    public  float   bb_cooling_time      ;
    public  int     bb_area_x            ;
    public  int     bb_area_y            ;
    public  int     bb_power             ;
    public  float   bb_keep_time         ;
    public  int     bb_price             ;
    public  int     bb_level             ;
    public  string  bb_name              ;
    public  string  bb_info              ;
    public  int     bb_type              ;
    public  float   bb_speed             ;
    public  float   bb_speed_cut         ;
    public  int     bb_buy_level         ;

    public string _table
    {
        get { return "bb_bomb_base"; }
    }

    /// <summary>
    /// Needs at least 14 columns, with column 0 as the id name and column 13 as the buy level. Any
    /// numeric column that is empty parses as 0.
    /// </summary>
    public BB_BombBaseData Parse(string[] data)
    {
        try
        {
            bb_id_name=data[0];
            bb_cooling_time=float.Parse((data[1]==string.Empty)?"0":data[1]);
            bb_area_x=int.Parse((data[2]==string.Empty)?"0":data[2]);
            bb_area_y=int.Parse((data[3]==string.Empty)?"0":data[3]);
            bb_power=int.Parse((data[4]==string.Empty)?"0":data[4]);
            bb_keep_time=float.Parse((data[5]==string.Empty)?"0":data[5]);
            bb_price=int.Parse((data[6]==string.Empty)?"0":data[6]);
            bb_level=int.Parse((data[7]==string.Empty)?"0":data[7]);
            bb_name=data[8];
            bb_info=data[9];
            bb_type=int.Parse((data[10]==string.Empty)?"0":data[10]);
            bb_speed=float.Parse((data[11]==string.Empty)?"0":data[11]);
            bb_speed_cut=float.Parse((data[12]==string.Empty)?"0":data[12]);
            bb_buy_level=int.Parse((data[13]==string.Empty)?"0":data[13]);
        }
        catch
        {
            // A bad or missing column quits the application. The method still returns this, with
            // every field set before the failing column already filled.
            Application.Quit();
        }
        return this;
    }
}
