/*
 * Shows the timing state of an activity: a status image and a countdown refreshed by a Timer.
 * SetParam picks the activity, OnShow reactivates the countdown text and starts the timer, and
 * OnHide stops it. Detail update events restart it the same way.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;


public class WndCommonActivityDouble : WndBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    private List<PanelBase> _panelList;

    private IconHelper _imgStatus;
    private Text _txtActivityTime;

    private Timer _timer;

    private CommonActivityVo _curCommonActivityVo;
    private bool _isCombineService;
    
    public override void Init()
    {
        base.Init();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _panelList = new List<PanelBase>();
        _timer = new Timer();
        // Each tick compares server time with the activity's start and end. Before the start it
        // counts down to the start, during the activity it counts down to the end, and afterwards
        // it hides the text. For example, start 1000 and server time 940 give a 60 second
        // countdown. SetParam must have set the activity before the timer starts.
        _timer.Set(1, delegate (int i)
        {
            int serverTime = Util.GetServerTime();
            if (serverTime < _curCommonActivityVo.StartTime)
            {
                _txtActivityTime.text = Util.FormatTime(_curCommonActivityVo.StartTime - serverTime, TimeFormatType.Hour_Min_Sec_EX);
                _imgStatus.SetIcon("ui/commonactivity", "tyhd_27");
            }
            else if (serverTime < _curCommonActivityVo.EndTime)
            {
                _txtActivityTime.text = Util.FormatTime(_curCommonActivityVo.EndTime - serverTime, TimeFormatType.Hour_Min_Sec_EX);
                _imgStatus.SetIcon("ui/commonactivity", "tyhd_26");
            }
            else
            {
                // Hidden once the activity is over; UpdateActivityInfo turns it back on when the
                // timer restarts.
                _txtActivityTime.SetActive(false);
                _imgStatus.SetIcon("ui/commonactivity", "tyhd_28");
            }
        });
    }

    protected override void InitUI()
    {
        base.InitUI();

        _imgStatus = new IconHelper(_go.Search<Image>("imgStatus"));
        _txtActivityTime = _go.Search<Text>("tip");
    }

    private void UpdateActivityInfo()
    {
        _txtActivityTime.SetActive(true);
        _timer.Start();
    }

    private void ListenCommonActivityDetailUpdate(object obj)
    {
        UpdateActivityInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id);
        if (IsVisible)
            OnShow();
        else
            IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        UpdateActivityInfo();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
        // Stopping here keeps the callback from running while the window is hidden.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _timer.Dispose();
    }
}
