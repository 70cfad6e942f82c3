/// <summary>
/// Base for goods items that loads its bb_goods_base row during Awake through the subclass's
/// BB_InitData.
/// </summary>
public abstract class BB_GoodsBase : BB_GameBase
{
    public BB_GoodsBaseData bb_goodsBaseData;

    protected override void bb_Awake()
    {
        base.bb_Awake();
        this.BB_InitData();
    }

    protected abstract void BB_InitData();
}
