/*
 * Shows an iOS-only prompt with three buttons, gated by bundle identifier, a version flag, a
 * config switch, and a show flag or close-time interval kept in PlayerPrefs. Init loads the saved
 * show flag and picks the download root for test or live builds. The confirm button fetches a text
 * file from that root and opens the link it contains; the other two buttons close the prompt and
 * record the close time. That recorded time lets IsReShowView bring the prompt back once the
 * interval set in config 130000 has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndCommentConfirm : WndBase
{
    /// <summary>
    /// PlayerPrefs key for the one-time show flag, where 1 means show on the next eligible call.
    /// </summary>
    private static string IS_SHOW_KEY = "isShowSaveKey";
    /// <summary>
    /// PlayerPrefs key for the last close time, where -1 means no pending re-show.
    /// </summary>
    private static string LAST_CLOSE_KEY = "lastcloseSaveKey";
    private Button _sureBtn;
    private Button _reviewBtn;
    private Button _cancelBtn;
    private bool _isShow;
    /// <summary>
    /// Limits each download attempt to a single retry.
    /// </summary>
    private bool _isRetried;

    private string _forceUpdateUrl;
    private string _urlRoot;

    public override void Init()
    {
        base.Init();
        PlayerPrefs.GetInt(IS_SHOW_KEY);
        int isShowValue = PlayerPrefs.GetInt(IS_SHOW_KEY);
        _isShow = isShowValue == 1 ? true : false;

        // The download root differs only in its test or live path segment, and includes the
        // platform name.
        if(!PluginsDefine._isTest)
        {
            _urlRoot = string.Format("http://cdnres.example/{0}_cn/", PluginsDefine._platformName);
        }
        else
        {
            _urlRoot = string.Format("http://cdnres.example/{0}_test/", PluginsDefine._platformName);
        }

        wndType = WndType.NeedBg;

    }

    public override void Dispose()
    {
        base.Dispose();

    }

    /// <summary>
    /// Every gate must pass before the window opens; otherwise the call returns without changing
    /// anything.
    /// </summary>
    public void Show()
    {
        if (!Application.bundleIdentifier.Contains("bxfr"))
        {
            return;
        }

        bool isReview = Define._isReviewVersion;
        bool isShow = ((int)ConfigManager.GetConfig<ConfigConstconfig>(130001).ConstValue == 1) ? true : false;

        if (!Define._isIos)
        {
            return;
        }
        if (isReview)
        {
            return;
        }

        if(!isShow)
        {
            return;
        }

        // Opening clears and saves the show flag, so later openings depend only on the close-time
        // interval.
        if (_isShow || IsReShowView())
        {
            _isShow = false;
            PlayerPrefs.SetInt(IS_SHOW_KEY, _isShow ? 1 : 0);
            IsVisible = true;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _sureBtn = GetComponent<Button>("sureBtn");
        _reviewBtn = GetComponent<Button>("reviewBtn");
        _cancelBtn = GetComponent<Button>("cancelBtn");
        _sureBtn.onClick.AddListener(JumpToDownLoadPage);
        _reviewBtn.onClick.AddListener(JumpToKeFuPage);
        _cancelBtn.onClick.AddListener(ClosePanel);
    }
    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void JumpToDownLoadPage()
    {
        _isRetried = false;
        // The timestamp is passed as a query id so each request uses a different address.
        Main.Instance.StartCoroutine(DownloadTextFile(_urlRoot + "forceurl.txt", DownUrlSuccess, Util.GetTimeStamp().ToString()));
    }

    private void JumpToKeFuPage()
    {
        // Opens a fixed page, then records the close time before hiding, like cancel.
        Application.OpenURL("http://support.example/kefu/qq");
        SaveLastCloseTime();
        UIManager.Instance.HideWnd<WndCommentConfirm>();
    }

    private void ClosePanel()
    {
        UIManager.Instance.HideWnd<WndCommentConfirm>();
        SaveLastCloseTime();
    }

    /// <summary>
    /// When the stored close time is not -1 and the configured interval has passed since it, the
    /// stored time is reset to -1 so the prompt reappears only once per close.
    /// </summary>
    private bool IsReShowView()//一个周期内关闭过一次
    {
        int lastIntTime = PlayerPrefs.GetInt(LAST_CLOSE_KEY);
        if (lastIntTime != -1)
        {
            float passSecond = Util.GetPassTime(lastIntTime);
            int intervalHours = (int)ConfigManager.GetConfig<ConfigConstconfig>(130000).ConstValue;
            int intervalSeconds = intervalHours;
            if (passSecond >= intervalSeconds)
            {
                ResetLastCloseTime();
                return true;
            }
        }
        return false;

    }

    private void SaveLastCloseTime()
    {
        // Stores the server time as an int so IsReShowView can measure the time passed since then.
        int intTime = Util.CovertDateTimeInt(Util.GetServerDataTime());
        PlayerPrefs.SetInt(LAST_CLOSE_KEY, intTime);
    }

    private void ResetLastCloseTime()
    {
        PlayerPrefs.SetInt(LAST_CLOSE_KEY, -1);
    }

    private void DownUrlSuccess(string urlInfo)
    {
        Application.OpenURL(urlInfo);
        UIManager.Instance.HideWnd<WndCommentConfirm>();
    }

    /// <summary>
    /// The coroutine yields until the request completes; on error it logs and, if no retry has been
    /// made yet, starts one more attempt with the same arguments.
    /// </summary>
    private IEnumerator DownloadTextFile(string url, System.Action<string> callBack ,string strVer)//使用IEnumerator类型，协程,请求forceurl.txt
    {
        string fullUrl = url;
        if (strVer != null)
        {
            fullUrl = string.Format("{0}?id={1}", url, strVer);
        }
        WWW w3 = new WWW(fullUrl); yield return w3;
        if (w3.error != null)
        {
            Log.LogError(w3.error);
            w3.Dispose();
            if (!_isRetried)
            {
                _isRetried = true;
                Main.Instance.StartCoroutine(DownloadTextFile(url, callBack, strVer));
            }
        }
        else
        {
            // On success the callback gets the raw response text, which DownUrlSuccess opens as a
            // link.
            callBack(w3.text);
        }

        w3.Dispose();
    }
}
