/*
 * Slides the end screen in from above. On disable it is parked just off the top of the screen, and
 * on enable it tweens to mid-height over one second.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(RectTransform))]
public class BB_EndUI : BB_GameBase
{
    RectTransform rt;

    protected override void bb_OnEnable()
    {
        base.bb_OnEnable();
        // SetUpdate(true) runs the tween on unscaled time, so it still plays while Time.timeScale
        // is 0.
        rt.DOMoveY(Screen.height/2, 1f).SetUpdate(true).SetEase(Ease.InBack);
    }

    protected override void bb_OnDisable()
    {
        base.bb_OnDisable();
        rt = GetComponent<RectTransform>();
        // A centre at screen height plus half the panel height puts the panel's lower edge on the
        // top border; for example, 1920 + 200/2 = 2020.
        transform.position = new Vector3(transform.position.x,Screen.height+rt.rect.height/2,transform.position.z);
    }
}
