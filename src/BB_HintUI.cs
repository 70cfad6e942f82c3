/*
 * Sets the game state to paused when the hint starts. On the first touch or click it restores
 * normal time, sets the state to playing and hides the hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class BB_HintUI : BB_GameBase, IPointerDownHandler
{
    protected override void bb_Start()
    {
        base.bb_Start();

        BB_GameController._instance.bb_gameType = BB_GameType.Pause;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Time.timeScale = 1f;
        BB_GameController._instance.bb_gameType = BB_GameType.Play;
        this.gameObject.SetActive(false);
    }
}
