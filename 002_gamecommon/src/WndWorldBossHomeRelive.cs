/*
 * Shows a revive countdown as a row of digit images. Show stores an absolute server time, and a
 * timer ticking every 0.3 seconds while the window is visible turns the remaining seconds into
 * digits through Layout, then hides the window when none remain. Digit images are cloned from a
 * hidden template under the window and kept for reuse, with surplus ones hidden. The window also
 * hides on scene init or when the revive event reports state 0, and it keeps its sorting order at
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using DG.Tweening;
using BRIBETEC.UI;

public class WndWorldBossHomeRelive : WndBase
{
    private List<PanelBase> _panelList;										// 页签模块列表

    private Timer _reliveTimer;
    /// <summary>
    /// This is the absolute server time of the revive, not a duration; the remaining time is this
    /// value minus Util.GetServerTime().
    /// </summary>
    private int _reliveTime;                                    // 复活时间

    private GameObject _templateItem;
    private List<IconHelper> _iconList;
    private List<RectTransform> _iconRectTransforms;

    // 初始化
    public override void Init()
    {
        base.Init();
        
        _panelList = new List<PanelBase>();
        _uiLayerConfig = UIConfig.UILayer.mainui;
    }
    
    protected override void InitUI()
    {
        base.InitUI();
        
        _iconList = new List<IconHelper>();
        _iconRectTransforms = new List<RectTransform>();
        _templateItem = _go.SearchIncludeChildren("imgNum");
        // The template stays inactive, and only its clones are shown.
        _templateItem.SetActive(false);
        
        _reliveTimer = new Timer();
        _reliveTimer.Set(0.3f, i =>
                               {
                                   var nowTime = _reliveTime - Util.GetServerTime();
                                   if (nowTime > 0)
                                   {
                                       Layout(nowTime);
                                   }
                                   else
                                   {
                                       IsVisible = false;
                                   }
                               });
    }

    private void Layout(int waitingTime)
    {
        var timeStr = waitingTime.ToString();
        var length = timeStr.Length;
        var iconCount = _iconList.Count;

        for (var i = 0; i < iconCount; i++)
        {
            _iconList[i].SetVisible(true);
        }

        // Surplus images are hidden, and missing ones are cloned from the template, added under
        // _go and kept, so the pool only grows.
        if (length < iconCount)
        {
            for (var i = length; i < iconCount; i++)
            {
                _iconList[i].SetVisible(false);
            }
        }
        else if (length > iconCount)
        {
            for (var i = 0; i < length - iconCount; i++)
            {
                var go = Object.Instantiate(_templateItem);
                _go.AddChild(go);
                var iconHelper = new IconHelper(go.Search<Image>(), true);
                iconHelper.SetVisible(false);
                _iconList.Add(iconHelper);
                _iconRectTransforms.Add(go.Search<RectTransform>());
            }
        }
        
        var offsetX = 0;
        // For an even count, the center lies between the two middle digits, and gaps are 25 except
        // 50 across the center, so 4 digits land at x -50, -25, 25, 50. An odd count spaces digits
        // 50 apart around the middle one, so 3 digits land at -50, 0, 50. All sit at y 240.
        if (length % 2 == 0)
        {
            const float dis = 25;
            var center = length / 2f - 0.5f;

            for (var i = 0; i < length; i++)
            {
                _iconRectTransforms[i].localPosition = i < center
                    ? new Vector3(dis * (i - center - 0.5f) + offsetX, 240)
                    : new Vector3(dis * (i - center + 0.5f) + offsetX, 240);
            }
        }
        else
        {
            const float dis = 50;
            var center = (length / 2);

            for (var i = 0; i < length; i++)
            {
                _iconRectTransforms[i].localPosition =
                    i == center ? new Vector3(0 + offsetX, 240) : new Vector3(dis * (i - center) + offsetX, 240);
            }
        }

        for (var i = 0; i < length; i++)
        {
            // Each character picks sprite "d" plus that digit from ui/num, so 12 uses d1 then d2.
            _iconList[i].SetIcon("ui/num", "d" + timeStr[i]);
            _iconList[i].SetVisible(true);
        }
    }

    #region EVENTS

    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    private void ListenSelfRelive(object obj)
    {
        // obj must box an int, or the unboxing cast throws; state 0 hides the window.
        int reliveState = (int)obj;
        if (reliveState == 0)
        {
            IsVisible = false;
        }
    }

    private void ListenSortingOrderUpdate(object obj)
    {
        // Sorting order is forced back to 0 on every sorting-order broadcast, and again in
        // OnEndShow.
        sortingOrder = 0;
    }

    #endregion EVENTS
    
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onSceneInited, ListenSceneChange);
        RegistEvent(EventEnum.OnPVPWaitReborn, ListenSelfRelive);
        RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
    }
    
    public void Show(int time)
    {
        _reliveTime = time;
        IsVisible = true;
    }
    
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());
        _reliveTimer.Start(true);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();

        sortingOrder = 0;
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
        _reliveTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        
        _panelList.ForeachDispose();
        _panelList.Clear();

        _reliveTimer.Dispose();
        
        // The cloned digit objects stay children of _go; here their IconHelper wrappers are
        // disposed.
        _iconList.ForeachDispose();
        _iconList.Clear();
    }
}
