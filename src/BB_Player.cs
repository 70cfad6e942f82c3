/*
 * Keeps the player's owned bombs, owned items and progress row in memory, loaded from the database
 * when the component wakes. Adding a bomb or item copies the shop definition into a new owned
 * record, resets its slot, appends it to the list and inserts it into the database. This way the
 * list and the table grow together.
 */
using UnityEngine;
using System.Collections.Generic;

public class BB_Player : BB_GameBase
{
    public List<BB_PlayerBombData>          bb_bombs;
    public List<BB_PlayerGoodsData>    bb_goods;
    /// <summary>
    /// Static, so every script reads the same progress row; each instance's BB_InitData replaces
    /// it.
    /// </summary>
    public static BB_PlayerData bb_player;

    protected override void bb_Awake()
    {
        // The base wake-up runs first. The empty lists are then replaced by the query results in
        // BB_InitData.
        base.bb_Awake();
        this.bb_bombs = new List<BB_PlayerBombData>();
        this.bb_goods = new List<BB_PlayerGoodsData>();
        this.BB_InitData();
    }

    protected void BB_InitData()
    {
        this.bb_bombs = BB_DB.Instance.GetData<BB_PlayerBombData>("select * from bb_player_bomb");
        this.bb_goods = BB_DB.Instance.GetData<BB_PlayerGoodsData>("select * from bb_player_goods");
        bb_player = BB_DB.Instance.GetSimpleData<BB_PlayerData>("select * from bb_player_data");
    }

    public void BB_AddBomb(BB_BombBaseData bomb)
    {
        BB_PlayerBombData playerBomb = new BB_PlayerBombData();
        playerBomb.bb_id_name = bomb.bb_id_name;
        playerBomb.bb_cooling_time = bomb.bb_cooling_time;
        playerBomb.bb_area_x = bomb.bb_area_x;
        playerBomb.bb_area_y = bomb.bb_area_y;
        playerBomb.bb_power = bomb.bb_power;
        playerBomb.bb_keep_time = bomb.bb_keep_time;
        playerBomb.bb_price = bomb.bb_price;
        playerBomb.bb_level = bomb.bb_level;
        playerBomb.bb_name = bomb.bb_name;
        playerBomb.bb_info = bomb.bb_info;
        playerBomb.bb_type = bomb.bb_type;
        playerBomb.bb_speed = bomb.bb_speed;
        playerBomb.bb_speed_cut = bomb.bb_speed_cut;
        // A new bomb always starts unplaced in slot 0 with zero experience, whatever the shop data
        // holds.
        playerBomb.bb_position = 0;
        playerBomb.bb_experience = 0;
        // Appending as well as inserting keeps the in-memory list in step without reloading the
        // table.
        bb_bombs.Add(playerBomb);
        BB_DB.Instance.InsertData(playerBomb);
    }

    public void BB_AddGoods(BB_GoodsBaseData goods)
    {
        BB_PlayerGoodsData pg = new BB_PlayerGoodsData();
        pg.bb_id_name = goods.bb_id_name;
        pg.bb_price = goods.bb_price;
        pg.bb_keep_time = goods.bb_keep_time;
        pg.bb_cooling_time = goods.bb_cooling_time;
        pg.bb_name = goods.bb_name;
        pg.bb_info = goods.bb_info;
        pg.bb_position = 0;
        bb_goods.Add(pg);
        BB_DB.Instance.InsertData(pg);
    }
}
