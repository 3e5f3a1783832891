/*
 * Shows the schedule of a monthly activity that has an apply stage and a vote stage, as four rows:
 * the apply and vote windows for the current cycle and for the month after it. ShowSing and
 * ShowBeauty choose the apply, vote and activity ids and make the window visible; OnShow then
 * builds the rows from those configs and the server time. Each show clones fresh row items from
 * the hidden template, and OnHide disposes and clears them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndSingSchedule : WndBase
{
    private Button _closeBtn;
    private GameObject _itemGo;
    private GameObject _gridGo;
    private List<BaseGuildItem> _itemList;
    private int applyId;
    private int voteId;
    private int applyActivityId;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _itemList = new List<BaseGuildItem>();
        _itemGo = GetGameObject("scroll/grid/item");
        _gridGo = GetGameObject("scroll/grid");
        _itemGo.SetActive(false);
        _closeBtn = this.GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
    }

    /// <summary>
    /// Fixed config ids for the sing schedule, read later by UpdateView.
    /// </summary>
    public void ShowSing()
    {
        applyId = 76;
        voteId = 77;
        applyActivityId = 35;
        IsVisible = true;
    }

    public void ShowBeauty()
    {
        applyId = BeautyUtil.BeautyApplyTempateId;
        voteId = BeautyUtil.BeautyVoteTemplateId;
        applyActivityId = BeautyUtil.BeautyApplyActivityId;
        IsVisible = true;
    }

    private void UpdateView()
    {
        ConfigGameactivity apply = ConfigManager.GetConfig<ConfigGameactivity>(applyId);
        ConfigGameactivity vote = ConfigManager.GetConfig<ConfigGameactivity>(voteId);
        var now = Util.GetServerDataTime();
        var month = now.Month;
        var year = now.Year;
        DateTime applyBeginActivityTime;
        DateTime applyEndActivityTime;
        bool isNextMonth = false;
        // Starts from this month's apply window. It moves to next month when now is past the
        // window's end, or when now is inside the window but the apply activity is not open. In
        // that case a month 12 wraps to 1, and both apply dates gain one month.
        SingUtil.GetAcitivtyStartAndEndTime(apply, year, month, out applyBeginActivityTime, out applyEndActivityTime, false);
        if (now > applyEndActivityTime || ((!GameActivityManager.IsOpen(applyActivityId)) && now > applyBeginActivityTime && now < applyEndActivityTime))
        {
            isNextMonth = true;
            if (month == 12)
            {
                month = 1;
            }
            else
            {
                month = month + 1;
            }
            applyBeginActivityTime = applyBeginActivityTime.AddMonths(1);
            applyEndActivityTime = applyEndActivityTime.AddMonths(1);
        }
        DateTime voteBeginActivityTime;
        DateTime voteEndActivityTime;
        // The vote window is looked up for the same month, and isNextMonth tells SingUtil whether
        // the shift to next month happened.
        SingUtil.GetAcitivtyStartAndEndTime(vote, year, month, out voteBeginActivityTime, out voteEndActivityTime, isNextMonth);
        List<List<string>> data = new List<List<string>>();
        data.Add(new List<string>() { LanguageManager.GetWord(1001984), string.Format("{0} -- {1}", applyBeginActivityTime.ToString("MM/dd HH:mm"), applyEndActivityTime.ToString("MM/dd HH:mm")) });
        data.Add(new List<string>() { LanguageManager.GetWord(1001985), string.Format("{0} -- {1}", voteBeginActivityTime.ToString("MM/dd HH:mm"), voteEndActivityTime.ToString("MM/dd HH:mm")) });
        // The second pair of rows is the first pair moved one month later and formatted the same
        // way, as MM/dd HH:mm.
        applyBeginActivityTime = applyBeginActivityTime.AddMonths(1);
        applyEndActivityTime = applyEndActivityTime.AddMonths(1);
        voteBeginActivityTime = voteBeginActivityTime.AddMonths(1);
        voteEndActivityTime = voteEndActivityTime.AddMonths(1);
        data.Add(new List<string>() { LanguageManager.GetWord(1001984), string.Format("{0} -- {1}", applyBeginActivityTime.ToString("MM/dd HH:mm"), applyEndActivityTime.ToString("MM/dd HH:mm")) });
        data.Add(new List<string>() { LanguageManager.GetWord(1001985), string.Format("{0} -- {1}", voteBeginActivityTime.ToString("MM/dd HH:mm"), voteEndActivityTime.ToString("MM/dd HH:mm")) });
        for (int i = 0; i < data.Count; i++)
        {
            BaseGuildItem item = GetItem();
            item.SetInfo(null, data[i]);
            item.Index = i;
        }
    }

    /// <summary>
    /// Always clones a new row from the template under the grid and tracks it in _itemList; rows
    /// are not reused between shows.
    /// </summary>
    private BaseGuildItem GetItem()
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
        BaseGuildItem item = new BaseGuildItem(go);
        item.isActive = true;
        _itemList.Add(item);
        return item;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
        _itemList.Clear();
    }
}
