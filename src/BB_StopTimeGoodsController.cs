/*
 * Handles the time-stop item button. When cooled down and when bb_StopTime has a subscriber, a
 * click broadcasts the item's keep time. It then starts a cooldown whose remaining share is drawn
 * by the first child's Image fill.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BB_StopTimeGoodsController : BB_StopTimeGoods, BB_IGoodsController,IPointerClickHandler
{
    public static System.Action<float> bb_StopTime;
    private float timer = 0f;
    private Image mask;
    
    protected override void bb_Start()
    {
        base.bb_Start();
        this.mask=transform.GetChild(0).gameObject.GetComponent<Image>();
        this.mask.fillAmount = 0;
    }


    protected override void bb_OtherUpdate()
    {
        base.bb_OtherUpdate();
        if (this.timer > 0)
        {
            this.timer -= Time.deltaTime;
            this.mask.fillAmount = this.timer / this.bb_goodsBaseData.bb_cooling_time;
        }
    }

    public void BB_Action()
    {
        if (this.timer <= 0 && bb_StopTime!=null)
        {
            this.timer = this.bb_goodsBaseData.bb_cooling_time;
            this.mask.fillAmount = 1;
            // Every enabled BB_StrongEnemyController subscribes BB_Stop, so each receives a stop
            // state lasting bb_keep_time seconds.
            bb_StopTime(this.bb_goodsBaseData.bb_keep_time);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        BB_Action();
    }
}
