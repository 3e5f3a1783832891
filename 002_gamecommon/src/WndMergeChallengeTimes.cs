/*
 * Dialog for choosing how many challenge attempts to merge into one paid run for a single
 * activity. The activity id arrives through SetParam. On show, and after a VIP purchase response,
 * the count is reset to the maximum mergeable amount, which is then clamped by the plus and minus
 * buttons. Each change recomputes the displayed price from a per-activity setting list whose first
 * value identifies the setting and whose second is the unit price. Confirming checks both
 * currencies, sends the chosen count as a player setting update, and closes the dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

class WndMergeChallengeTimes : WndBase
{

  
    #region UI组件
    Text _mergeableTimes;
    Text _mergeTimes;
    Text _cost;
    ButtonHelper _sureBtn;
    ButtonHelper _cancelBtn;
    ButtonHelper _add;
    ButtonHelper _minus;
    #endregion
    /// <summary>
    /// Currently selected merge count. It stays between 1 and the mergeable maximum, except that it
    /// becomes 0 when nothing can be merged.
    /// </summary>
    int _times = 0;
    ButtonHelper _help;//帮助
    ButtonHelper _buy; //购买按钮
    /// <summary>
    /// Stays 0 until SetParam receives exactly one argument; other argument counts keep the
    /// previous id.
    /// </summary>
    private int _activityId;

    public override void Init()
    {
        base.Init();
        _activityId = 0;
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        closeBtn.SetClickFunc(go =>
        {
            IsVisible = false;
        });

        _mergeableTimes = _go.Search<Text>("content1");
        _mergeTimes = _go.Search<Text>("numBtns/numTxt");
        _cost = _go.Search<Text>("content3");
        _cost.horizontalOverflow = HorizontalWrapMode.Overflow;
        

        _sureBtn = new ButtonHelper(_go.Search("buyBtn"));
        _cancelBtn = new ButtonHelper(_go.Search("cancleBtn"));
        _add = new ButtonHelper(_go.Search("numBtns/plusBtn"));
        _minus = new ButtonHelper(_go.Search("numBtns/minusBtn"));
        _help = new ButtonHelper(_go.Search("help"));
        _buy = new ButtonHelper(_go.Search("buy"));

        _add.SetClickEvent(OnAddButtonClickHandler);
        _minus.SetClickEvent(OnSubButtonClickHandler);
        _cancelBtn.SetClickEvent(() => IsVisible = false);
        _sureBtn.SetClickEvent(OnSureButtonClickHandler);
        _help.SetClickEvent(OnHelpButtonClickHandler);
        _buy.SetClickEvent(OnBuyButtonClickHandler);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        if (paramlist.Length == 1)
        {
            // The cast expects a boxed int; any other type throws here.
            _activityId = (int) paramlist[0];
        }
    }

    #region 事件处理
    void UpdateMergableTime(int time)
    {
        int realTime = GetRealMergeTimes();
        // Clamps to the maximum. For example, with a maximum of 3, pressing plus at 3 keeps the
        // count at 3 and grays the plus button.
        if (time > realTime)
        {
            time = realTime;
        }
        if (time <= realTime)
        {
            _times = time;
        }
        _add.SetGray(_times >= realTime, true);
        _minus.SetGray(_times <= 1, true);
        _mergeTimes.text = _times.ToString();
        //需要另外计算才能得到实际的价格
        UpdateCost();
    }
    void OnAddButtonClickHandler()
    {
        UpdateMergableTime(_times + 1);
    }
    void OnSubButtonClickHandler()
    {
        if (_times <= 1)
        {
            return;
        }
        UpdateMergableTime(_times - 1);
    }
    void OnSureButtonClickHandler()
    {
        var cost = GetConstList();
        if (cost == null)
        {
            return;
        }
        // The request is blocked only if neither currency type 1 nor type 2 covers count times
        // unit price, e.g. 3 × 20 = 60.
        if (!MoneyUtil.CheckIsEnough(1, _times * cost[1])
            && !MoneyUtil.CheckIsEnough(2, _times * cost[1]))
        {
            MoneyUtil.ShowNotEnoughTip(1);
            return;
        }
        
        // cost[0] is used as the setting key and the chosen count as its value.
        ModelManager.Get<SettingModel>().RequestModifyPlayerSettingData(cost[0], _times);
        IsVisible = false;
    }

    private void OnBuyButtonClickHandler()
    {
        var vipBuyCate = ModelManager.Get<VIPModel>().GetVipBuyTimesCfg(_activityId);
        var wnd = UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>();
        wnd.Show(vipBuyCate);
    }

    private void OnHelpButtonClickHandler()
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1000343), LanguageManager.GetWord(42007));
    }

    #endregion


    #region 数据监听
    protected override void RegistEvents()
    {
        base.RegistEvents();
        //购买的回调
        RegistEvent(EventEnum.OnBuyVipPrivligeRespose, ListenBuyVipPrivligeRespose);
    }
    private void ListenBuyVipPrivligeRespose(object obj)
    {
        Refresh();
    }

    #endregion

    #region 界面逻辑
    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    private void Refresh()
    {
        int realTime = GetRealMergeTimes();
        _mergeableTimes.text = realTime.ToString();
        // Each refresh starts from the full mergeable count rather than the user's previous
        // choice.
        _times = realTime;
        _mergeTimes.text = _times.ToString();
        UpdateMergableTime(_times);
    }

    /// <summary>
    /// 获取真实的扫荡次数
    /// 比如说可以免费1次,但是用户分别付钱分2次挑战,那就是3次
    /// </summary>
    /// <returns></returns>
    private int GetRealMergeTimes()
    {
        int mergeTimes = CopyVo.GetMergableTimes(_activityId);
        var dungeonCopyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(_activityId);
        // A missing activity config yields 0, so the count shows 0 and both buttons are grayed.
        if (dungeonCopyConfig == null)
        {
            return 0;
        }
        // Remaining attempts are the config MaxCount minus the attempts already used.
        int challengeTimes = dungeonCopyConfig.MaxCount - CopyVo.GetCopyChallengeTimes(_activityId);
        //每挑战一次,比如挑战3次,就是3,但是原来的扫荡次数上显示的是2
        if (challengeTimes <= 0)
        {
            // Once no attempts remain, the count drops by one more than the deficit. With 3
            // mergeable and 0 remaining, 3 + (0 − 1) = 2; with −1 remaining, 3 − 2 = 1; the result
            // is never below 0.
            mergeTimes += challengeTimes - 1;
            mergeTimes = mergeTimes > 0 ? mergeTimes : 0;
        }
        return mergeTimes;
    }

    private List<int> GetConstList()
    {
        return ModelManager.Get<SettingModel>().GetMergeChallenageTimesSetting(_activityId);
    }

    private void UpdateCost()
    {
        // If the setting list is missing, the previous price text is left unchanged.
        var cost = GetConstList();
        if (cost == null)
        {
            return;
        }
        // Unit price times count, e.g. 20 × 4 = 80, which fills the displayed price template.
        int totalCost = cost[1] * _times;
        _cost.text = string.Format("{0}元宝/绑定元宝",totalCost);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Reset so a stale count is never carried into the next show before Refresh recomputes it.
        _times = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
    #endregion
}
