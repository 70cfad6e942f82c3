/*
 * Returns to the title scene, first restoring normal time so that a paused game does not stay
 * frozen.
 */
using UnityEngine;

public class BB_BackButton : MonoBehaviour
{
    /// <summary>
    /// 退回单击
    /// </summary>
    public void BB_OnClick(){
        Time.timeScale = 1f;
        Application.LoadLevel("TitleScene");
    }
}
