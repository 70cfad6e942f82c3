/*
 * Closes the application when its button is clicked.
 */
using UnityEngine;

public class BB_QuitButton : MonoBehaviour
{
    /// <summary>
    /// 关闭应用
    /// </summary>
    public void BB_OnClick()
    {
        Application.Quit();
    }
}
