/*
 * Provides the detail window for background downloads: total size, a progress bar, file and
 * megabyte counts, and a pause/resume button. It reads all state from HotUpdateExtControl, polls
 * it every 0.5 while shown, and relabels its button on onHotUpdateExtStateChanged. Once everything
 * is loaded, the window hides and disposes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndHotUpdateExt : WndBase
{
    Text _txtInfo;
    Text _txtProgress;
    Image _imgProgressFront;
    Text _txtLoadedSize;
    HotUpdateExtControl _control;
    string _language1;
    string _language2;
    string _language3;
    Text _txtLoading;
    int _timerId;
    /// <summary>
    /// Bytes per MiB; 5242880 bytes displays as 5.
    /// </summary>
    float _oneMSize = 1048576;

    public override void Init()
    {
        base.Init();
        _language1 = LanguageManager.GetWord(651);
        _language2 = LanguageManager.GetWord(652);
        _language3 = LanguageManager.GetWord(653);
        wndType = WndType.NeedBg;
        _control = ControlManager.Get<HotUpdateExtControl>();
        EventManager.Regist(EventEnum.onHotUpdateExtStateChanged, OnLoadingStateChanged);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtInfo = GetComponent<Text>("txtInfo");
        _txtProgress = GetComponent<Text>("txtProgress");
        _imgProgressFront = GetComponent<Image>("imgProgressFront");
        _txtLoadedSize = GetComponent<Text>("txtLoadedSize");
        _txtLoading = GetComponent<Text>("btnLoading/Text");
        UIButton.Get(GetGameObject("btnLoading"))._onClick = OnBtnLoadingClick;
        UIButton.Get(GetGameObject("btnMin"))._onClick = OnBtnCloseClick;
        UIButton.Get(GetGameObject("btnClose"))._onClick = OnBtnCloseClick;
        _txtInfo.text = string.Format(_language1, _control.TotalBytes / _oneMSize);
    }

    private void OnBtnCloseClick(GameObject go)
    {
        // In force mode, both close buttons refuse and show error tip 121 instead.
        if (!_control.IsForceLoad)
        {
            IsVisible = false;
        }
        else
        {
            QuickTips.ShowErrorMsg(121);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        SetLoadingState(_control.IsLoading);
        UpdateProgressInfo(true);
        // Registered with a repeat count of int.MaxValue, so only OnHide's UnRegist stops the
        // polling.
        _timerId = TimerManager.Regist(0.5f, OnTimerTrigger, int.MaxValue);
    }

    private void OnTimerTrigger(int timerId)
    {
        UpdateProgressInfo(false);
    }
    
    private void UpdateProgressInfo(bool force)
    {
        if(_control.IsAllLoaded)
        {
            IsVisible = false;
            Dispose();
            return;
        }
        // Polling skips redraws while paused, but force redraws on show so the numbers are
        // current. Example: 3 MiB of 12 MiB gives 0.25 fill and 25 percent.
        if(_control.IsLoading || force)
        {
            float progress = _control.LoadedBytes / (float)_control.TotalBytes;
            _txtProgress.text = string.Format(_language2, _control.LoadedCount,_control.TotalCount, (int)(progress * 100));
            _imgProgressFront.fillAmount = progress;
            _txtLoadedSize.text = string.Format(_language3,
                _control.LoadedBytes / _oneMSize,
                _control.TotalBytes / _oneMSize);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        _timerId = 0;
    }

    private void OnBtnLoadingClick(GameObject go)
    {
        // Flips the download state. SetCanLoad then sends the event that OnLoadingStateChanged
        // uses to relabel the button.
        _control.SetCanLoad(!_control.IsLoading);
    }

    private void OnLoadingStateChanged(object obj)
    {
        SetLoadingState(_control.IsLoading);
    }

    private void SetLoadingState(bool isLoading)
    {
        // The event can arrive before InitUI has found the label.
        if (null == _txtLoading)
        {
            return;
        }
        if (isLoading)
        {
            _txtLoading.text = "暂停下载";
        }
        else
        {
            _txtLoading.text = "继续下载";
        }
    }
}
