/*
 * Hides the loading screen at start. On click it shows the loading screen and loads the play scene
 * in the background.
 */
using UnityEngine;
using System.Collections;

public class BB_BeginButton : MonoBehaviour
{
    public GameObject LoadingUI;
    AsyncOperation async;

    void Start()
    {
        LoadingUI.SetActive(false);
    }

    /// <summary>
    /// 开始单击
    /// </summary>
    public void BB_OnClick()
    {
        StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        LoadingUI.SetActive(true);
        async = Application.LoadLevelAsync("PlayScene");
        // The coroutine resumes once loading finishes, and the loaded scene replaces this one.
        yield return async;
    }
}
