/// <summary>
/// Loads the bb_goods_base row whose id name is RemoteControl, through BB_DB, when awakened.
/// </summary>
public class BB_ControlGoods : BB_GoodsBase
{
    protected override void BB_InitData()
    {
        bb_goodsBaseData = BB_DB.Instance.GetSimpleData<BB_GoodsBaseData>("select * from bb_goods_base where bb_id_name='RemoteControl'");
    }
}
