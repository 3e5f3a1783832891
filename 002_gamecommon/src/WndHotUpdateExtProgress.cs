/*
 * Provides a small main-UI progress widget for background downloads. It polls HotUpdateExtControl
 * every 0.5, and clicking its background toggles the detail window. It hides and disposes itself
 * once everything is loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndHotUpdateExtProgress : WndBase
{
    HotUpdateExtControl _control;
    WndHotUpdateExt _wndHotUpdateExt;
    Image _imgFront;
    Text _txtProgress;
    int _timerId;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
    }
    protected override void InitUI()
    {
        base.InitUI();
        _control = ControlManager.Get<HotUpdateExtControl>();
        _wndHotUpdateExt = ViewManager.Get<WndHotUpdateExt>();
        _imgFront = GetComponent<Image>("imgFront");
        _txtProgress = GetComponent<Text>("txtProgress");

        UIEventListener.Get(GetGameObject("imgBg"))._onClick = OnImgBgClick;
    }
    
    /// <summary>
    /// 前端图片点击 显示详细界面
    /// </summary>
    void OnImgBgClick(GameObject go)
    {
       _wndHotUpdateExt.IsVisible = !_wndHotUpdateExt.IsVisible;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateProgress(true);
        _timerId = TimerManager.Regist(0.5f, OnUpdateProgressTimerTrigger, int.MaxValue);
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        _timerId = 0;
    }

    private void OnUpdateProgressTimerTrigger(int timerId)
    {
        UpdateProgress(false);
    }

    void UpdateProgress(bool force)
    {
        if (_control.IsAllLoaded)
        {
            IsVisible = false;
            Dispose();
            return;
        }
        // Fill is loaded bytes over total bytes, and the text is that ratio truncated to a whole
        // percent.
        if(_control.IsLoading || force)
        {
            float progress = _control.LoadedBytes / (float)_control.TotalBytes;
            _imgFront.fillAmount = progress;
            int p = (int)(progress * 100);
            _txtProgress.text = string.Format("{0}%", p);
        }
    }
}
