/*
 * Checks the save database through BB_DB: the first query creates the file, a failing statement
 * becomes an Application.Quit call counted in quits rather than an exception, and buying or
 * levelling writes rows to bb_player_bomb and bb_player_goods. Each test gets its own temporary
 * path from GameTest.
 */
using System.IO;
using System.Linq;
using Xunit;
using Object = UnityEngine.Object;

public class SaveTests : GameTest
{
    /// <summary>
    /// Single fails the test if the bomb's row is missing or repeated.
    /// </summary>
    static BB_PlayerBombData SavedBomb(string name) =>
        BB_DB.Instance.GetData<BB_PlayerBombData>("select * from bb_player_bomb").Single(b => b.bb_id_name == name);

    [Fact]
    public void TheFirstStartInstallsTheBundledDatabaseAndLaterStartsKeepWhatWasSaved()
    {
        // No file exists before the first query, which creates it with money 0; the 99 written
        // next is what Play loads.
        Assert.False(File.Exists(BB_DBConfig.dbpath));
        Assert.Equal(0, BB_DB.Instance.GetSimpleData<BB_PlayerData>("select * from bb_player_data").bb_money);
        Assert.True(File.Exists(BB_DBConfig.dbpath));
        BB_DB.Instance.UpdateData("update bb_player_data set bb_money=99");

        Play();
        Assert.Equal(99, BB_Player.bb_player.bb_money);
        Assert.Equal(new[] { "NormalBomb", "FreezeBomb" }, One<BB_BombKnapsack>().bb_bombs.Select(b => b.bb_id_name));
        Assert.Equal(new[] { "RemoteControl", "TimeStop" }, One<BB_GoodsKnapsack>().bb_goods.Select(g => g.bb_id_name));
        Assert.Equal(0, quits);
    }

    [Fact]
    public void AFailingStatementQuitsTheApplicationInsteadOfThrowing()
    {
        // Each failing call yields an empty list, a default row or nothing, and one quit apiece: 3
        // in all.
        Assert.Empty(BB_DB.Instance.GetData<BB_PlayerData>("select * from no_such_table"));
        Assert.Equal(0, BB_DB.Instance.GetSimpleData<BB_PlayerData>("select * from no_such_table").bb_id);
        BB_DB.Instance.UpdateData("update no_such_table set x=1");
        Assert.Equal(3, quits);

        // With a folder that cannot exist, one query costs two quits, taking the count to 5.
        BB_DBConfig.dbpath = "/no/such/folder/save.sqlite";
        Assert.Empty(BB_DB.Instance.GetData<BB_PlayerBombData>("select * from bb_player_bomb"));
        Assert.Equal(5, quits);
    }

    [Fact]
    public void BuyingABombOrAnItemMakesItAnOwnedOneInTheListAndTheTable()
    {
        Play();
        // The shop's freeze bomb becomes a third owned entry with position 0 and experience 0, and
        // a third row priced 100.
        var shopBomb = new UnityEngine.GameObject("Shop").AddComponent<BB_FreezeBomb>().bb_bombBaseData;
        var bombs = One<BB_BombKnapsack>();
        bombs.BB_AddBomb(shopBomb);
        var owned = bombs.bb_bombs.Last();
        Assert.Equal(3, bombs.bb_bombs.Count);
        Assert.Equal(("FreezeBomb", 0.5f, 0, 0), (owned.bb_id_name, owned.bb_speed_cut, owned.bb_position, owned.bb_experience));
        var rows = BB_DB.Instance.GetData<BB_PlayerBombData>("select * from bb_player_bomb");
        Assert.Equal(3, rows.Count);
        Assert.Equal(("FreezeBomb", 0, 100), (rows[2].bb_id_name, rows[2].bb_position, rows[2].bb_price));

        var goods = One<BB_GoodsKnapsack>();
        goods.BB_AddGoods(One<BB_StopTimeGoodsController>().bb_goodsBaseData);
        Assert.Equal(3, goods.bb_goods.Count);
        var item = BB_DB.Instance.GetData<BB_PlayerGoodsData>("select * from bb_player_goods").Last();
        Assert.Equal(("TimeStop", 0, 5f), (item.bb_id_name, item.bb_position, item.bb_keep_time));
        Assert.Equal(0, quits);
    }

    [Fact]
    public void ExperienceFillsABombsLevelAndIsSaved()
    {
        Play();
        var normal = One<BB_PlayerNormalBombMaker>();
        int experience = 50;
        // The first level-up costs 120: 50 gives level 1 with 50 stored; 100 more spends 70 to
        // reach level 2 and returns 30.
        normal.BB_LevelUp(ref experience);
        Assert.Equal(0, experience);
        Assert.Equal((1, 50), (SavedBomb("NormalBomb").bb_level, SavedBomb("NormalBomb").bb_experience));

        experience = 100;
        normal.BB_LevelUp(ref experience);
        Assert.Equal(30, experience);
        Assert.Equal((2, 0), (SavedBomb("NormalBomb").bb_level, SavedBomb("NormalBomb").bb_experience));
        // Level 3 is the top: two calls from 1000 leave 760, so 240 was spent and the level stays
        // 3.
        experience = 1000;
        normal.BB_LevelUp(ref experience);
        Assert.Equal(3, SavedBomb("NormalBomb").bb_level);
        normal.BB_LevelUp(ref experience);
        Assert.Equal(760, experience);
        Assert.Equal(3, SavedBomb("NormalBomb").bb_level);

        experience = 200;
        // The freeze bomb levels on its own row: 120 of 200 reaches level 2, leaving 80.
        One<BB_PlayerFreezeBombMaker>().BB_LevelUp(ref experience);
        Assert.Equal(80, experience);
        Assert.Equal((2, 0), (SavedBomb("FreezeBomb").bb_level, SavedBomb("FreezeBomb").bb_experience));
    }
}
