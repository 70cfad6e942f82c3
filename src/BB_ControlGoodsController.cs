/*
 * Handles the remote-control item button. A click raises the static bb_Detonate action and starts
 * a cooldown, shown by the first child's Image fill draining each frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BB_ControlGoodsController : BB_ControlGoods,BB_IGoodsController,IPointerClickHandler
{
    public static System.Action bb_Detonate;
    private float timer = 0f;
    private Image mask;
    
    protected override void bb_Start()
    {
        base.bb_Start();
        this.mask=transform.GetChild(0).gameObject.GetComponent<Image>();
        this.mask.fillAmount = 0f;
    }


    protected override void bb_OtherUpdate()
    {
        base.bb_OtherUpdate();
        if (this.timer > 0)
        {
            this.timer -= Time.deltaTime;
            // Fill is the share of the cooldown still left, e.g. 3 s left of a 6 s cooldown shows
            // 0.5.
            mask.fillAmount = this.timer / bb_goodsBaseData.bb_cooling_time;
        }
    }

    public void BB_Action()
    {
        // Nothing happens while cooling down or when no handler is subscribed, so a click with no
        // listener does not start a cooldown.
        if (this.timer <= 0 && bb_Detonate!=null)
        {
            this.timer = bb_goodsBaseData.bb_cooling_time;
            mask.fillAmount = 1;
            bb_Detonate();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        BB_Action();
    }
}
