/*
 * Starts an asynchronous scene load. Every frame afterwards it writes the load's progress as a
 * percentage into the given text. When the load reports done, it sends the Level Loaded event to
 * the given PlayMaker FSM.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelHelper : MonoBehaviour
{
    private AsyncOperation _asyncOperation;
    private TextMeshProUGUI _textMeshProUgui;
    private PlayMakerFSM _loaderFsm;

    public void LoadLevelAsync(PlayMakerFSM fsm, string levelname, TextMeshProUGUI progressText)
    {
        if (string.IsNullOrEmpty(levelname))
        {
            return;
        }

        _loaderFsm = fsm;
        _textMeshProUgui = progressText;

        _asyncOperation = SceneManager.LoadSceneAsync(levelname);
    }

    void SetLoadingProgress()
    {
        if (_asyncOperation == null)
        {
            return;
        }

        // The 0% format multiplies by 100, so a progress of 0.45 shows as 45%.
        _textMeshProUgui.text = _asyncOperation.progress.ToString("0%");
        if (_asyncOperation.isDone)
        {
            _loaderFsm.SendEvent("Level Loaded");
        }
    }

    void Update()
    {
        SetLoadingProgress();
    }
}
