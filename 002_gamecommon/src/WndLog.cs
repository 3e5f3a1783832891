/*
 * Collects assertions, errors and exceptions from Unity's threaded log callback, queues them under
 * a lock and makes the window visible. OnShow turns each queued message into a copy of a hidden
 * Text template. The copies stack downward in a scroll content, which grows to fit with a minimum
 * size of 1280 by 720. The clear button destroys the copies, resets the running height and hides
 * the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WndLog:WndBase
{
    private RectTransform _rtContent;
    private Text _txtLog;
    private string _strLog;
    private float _height;
    private float _width;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        // A threaded log callback may run off the main thread, which is why _strLogList is only
        // touched inside a lock.
        Application.RegisterLogCallbackThreaded(LogCallback);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _rtContent = GetChildTransform("sr/content");
        _txtLog = GetComponent<Text>("sr/content/txtLog");
        _txtLog.gameObject.SetActive(false);
        UIEventListener.Get(GetChildTransform("btnClear").gameObject)._onClick = OnClearClick;
    }

    private void OnClearClick(GameObject go)
    {
        _height = 0;

        // Destroy takes effect at the end of the frame, so childCount and the child indexes stay
        // stable during the loop. The template is skipped so that OnShow can still clone it.
        for (int i = 0; i < _rtContent.childCount;i++ )
        {
            Transform trans = _rtContent.GetChild(i);
            if (trans != _txtLog.rectTransform)
            {
                UnityEngine.Object.Destroy(trans.gameObject);
            }
        }

        IsVisible = false;
    }

    private List<string> _strLogList = new List<string>();

    private void LogCallback(string condition, string stackTrace, LogType type)
    {
        if (type != LogType.Assert && type != LogType.Error && type != LogType.Exception)
        {
            return;
        }

        lock (_strLogList)
        {
            _strLog += condition + "\n" + stackTrace + "\n";

            _strLogList.Add(condition + "\n" + stackTrace + "\n");
        }

        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        lock (_strLogList)
        {
        while (_strLogList.Count != 0)
        {
            GameObject logGameObject = UnityEngine.Object.Instantiate(_txtLog.gameObject);
            logGameObject.AddComponent<Canvas>();
            logGameObject.SetActive(true);
            Text txtLog = logGameObject.GetComponent<Text>();
            txtLog.text = _strLogList[0];
            txtLog.rectTransform.SetParent(_rtContent, false);
            // Each entry is placed at the negative running height, so entries stack downward in
            // arrival order. Entries 40 and 60 high land at y 0 and y -40, and the height becomes
            // 100.
            txtLog.rectTransform.anchoredPosition = new Vector2(0, -_height);
            _height += txtLog.preferredHeight;
            _width = Mathf.Max(_width, txtLog.preferredWidth);
            _strLogList.RemoveAt(0);
        }
        }
        Vector2 size = _rtContent.sizeDelta;
        size.x = _width > 1280 ? _width : 1280;
        size.y = _height > 720 ? _height : 720;
        _rtContent.sizeDelta = size;
        // Moves the window to the end of its siblings so it draws on top of them.
        CachedTramsform.SetAsLastSibling();
    }

}
