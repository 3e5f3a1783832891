/*
 * Lets the player choose how many missed daily-activity runs to buy back, then confirms the
 * purchase. Show stores the item data and opens the window, and OnShow then calls UpdateInfo to
 * set the default count, slider position and cost. After that, the slider (UpdateInfoByValue) and
 * the plus/minus buttons (UpdateInfoByChange) each recompute the count and total cost into
 * _curNum, _costSum and _costType. The confirm button reads those fields to check funds and send
 * the request. Runs beyond backTime are charged the per-run cost plus vipBackCost.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndDailyBackTip : WndBase
{
    private List<PanelBase> _panelList;
    
    private Text _txtContent;
    private Text _txtCostSum;
    private Text _txtCostPer;
    private IconHelper _imgMoneySum;
    private IconHelper _imgMoneyExtendPer;

    private Slider _slider;
    private Text _txtNum;
    
    private ButtonHelper _btnAdd;
    private ButtonHelper _btnMinus;
    private ButtonHelper _btnConfirm;
    private ButtonHelper _btnCancel;

    private DailyBackItemData _dailyBackItemData;
    /// <summary>
    /// Chosen number of runs; the plus/minus path clamps it to 0..backTime + vipBackTime.
    /// </summary>
    private int _curNum;
    /// <summary>
    /// _costSum is the total price of _curNum runs and _costType is the currency id from the first
    /// BangyuanCost entry; the confirm handler checks both against the player's money.
    /// </summary>
    private int _costSum;
    private int _costType;
    /// <summary>
    /// Raised while the buttons write the slider, so the slider listener does not recompute the
    /// count from the slider's float value.
    /// </summary>
    private bool _isChangingByNum;
    
    #region 系统函数
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>()
        {
        };
    }
    
    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg","mask");
        var closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, go =>
        {
            IsVisible = false;
        });
        _txtContent = _go.Search<Text>("content");
        _txtCostSum = _go.Search<Text>("costSum");
        _txtCostPer = _go.Search<Text>("costPer");
        _imgMoneySum = new IconHelper(_go.Search<Image>("imgMoney"));
        _imgMoneyExtendPer = new IconHelper(_go.Search<Image>("imgMoneySingle"));

        _slider = _go.Search<Slider>("Slider");
        // Slider moves drive UpdateInfoByValue, which snaps the slider to a whole run count.
        _slider.onValueChanged.AddListener(UpdateInfoByValue);
        _slider.RaycastEnabled("Handle Slide Area/Handle");
        _txtNum = _slider.SearchIncludeChildren<Text>("num");
        
        _btnAdd = new ButtonHelper(_go.Search("btnAdd"));
        _btnMinus = new ButtonHelper(_go.Search("btnMinus"));
        _btnConfirm = new ButtonHelper(_go.Search("btnGo"));
        _btnCancel = new ButtonHelper(_go.Search("btnCancel"));

        _btnAdd.SetClickEvent(()=>
        {
            UpdateInfoByChange(1);
        });
        
        _btnMinus.SetClickEvent(() =>
        {
            UpdateInfoByChange(-1);
        });
        
        _btnConfirm.SetClickEvent(() =>
        {
            // Only a non-zero count is sent; a zero count shows a tip instead, and when money is
            // short the window stays open after the not-enough tip.
            if (_dailyBackItemData != null && _curNum > 0)
            {
                if (MoneyUtil.CheckIsEnough(_costType, _costSum))
                {
                    // The request takes the item data, a fixed 1 and the chosen count; the window
                    // closes right after sending, without waiting for a reply.
                    ModelManager.Get<DailyBackModel>().MsgReqSingleActivityBackReward(_dailyBackItemData, 1, _curNum);
                    IsVisible = false;
                }
                else
                {
                    MoneyUtil.ShowNotEnoughTip(_costType);
                }
            }
            else if(_curNum == 0)
            {
                QuickTips.ShowMsg(280006);
            }
        });
        
        _btnCancel.SetClickEvent(() =>
        {
            IsVisible = false;
        });
    }
    
    /// <summary>
    /// Sets the default selection: all normal backTime runs if any exist, otherwise every vip run.
    /// E.g. backTime 3, vipBackTime 2, per-run cost 10 gives count 3, slider 0.6 and total 30.
    /// </summary>
    private void UpdateInfo()
    {
        int type = _dailyBackItemData.activityid;
        var dailyBackCfg = ModelManager.Get<DailyBackModel>().GetDailyBackRewardConfig(_dailyBackItemData);
        var activityCfg = ConfigManager.GetConfig<ConfigDailyactivites>(type);
        _txtContent.text = string.Format(LanguageManager.GetWord(1001775), activityCfg.Name,
            _dailyBackItemData.backTime, _dailyBackItemData.vipBackTime);
        // BangyuanCost is parsed to ints: index 0 is the currency id, also used as the
        // ConfigItemBase id for both icons, and index 1 is the base cost per run.
        var parameters = StringUtil.FormatStr2IntList(dailyBackCfg.BangyuanCost);
        var curPerCost = parameters[1];
        var vipExPerCost = _dailyBackItemData.vipBackCost;
        var totalNum = _dailyBackItemData.backTime + _dailyBackItemData.vipBackTime;
        float value;
        int curNum;
        int totalCost;
        if (_dailyBackItemData.backTime > 0)
        {
            value = (float)_dailyBackItemData.backTime / totalNum;
            curNum = _dailyBackItemData.backTime;
            totalCost = curNum * curPerCost;
        }
        else
        {
            value = (float)_dailyBackItemData.vipBackTime / totalNum;
            curNum = _dailyBackItemData.vipBackTime;
            // With no normal runs left, every chosen run is a vip run, so each one costs the base
            // price plus vipBackCost.
            totalCost = curNum * (curPerCost + vipExPerCost);
        }

        _slider.value = value;
        _txtNum.text = curNum.ToString();
        _curNum = curNum;
        _costSum = totalCost;
        _costType = parameters[0];

        var curPerCfg = ConfigManager.GetConfig<ConfigItemBase>(parameters[0]);
        _txtCostSum.text = string.Format(LanguageManager.GetWord(1001776), totalCost);
        _txtCostPer.text = string.Format(LanguageManager.GetWord(1001777), curPerCost, vipExPerCost);
        _imgMoneySum.SetIcon(curPerCfg.Folder,curPerCfg.Icon);
        _imgMoneyExtendPer.SetIcon(curPerCfg.Folder,curPerCfg.Icon);
    }
    
    /// <summary>
    /// Turns a slider position into a whole count, rounding up. E.g. total 5 (3 normal, 2 vip),
    /// base 10, vipBackCost 5, value 0.7: ceil(3.5) = 4, cost 4*10 + 1*5 = 45, and the slider is
    /// reset to 0.8.
    /// </summary>
    private void UpdateInfoByValue(float value)
    {
        if (_isChangingByNum)
        {
            return;
        }
        var dailyBackCfg = ModelManager.Get<DailyBackModel>().GetDailyBackRewardConfig(_dailyBackItemData);
        int curNum;
        int totalCost;
        var parameters = StringUtil.FormatStr2IntList(dailyBackCfg.BangyuanCost);
        var curPerCost = parameters[1];
        var vipExPerCost = _dailyBackItemData.vipBackCost;
        var totalNum = _dailyBackItemData.backTime + _dailyBackItemData.vipBackTime;
        if (_dailyBackItemData.backTime > 0)
        {
            curNum =  Mathf.Min(Mathf.CeilToInt(totalNum * value), totalNum);
            totalCost = curNum > _dailyBackItemData.backTime 
                ? curNum * curPerCost + (curNum - _dailyBackItemData.backTime) * vipExPerCost
                : curNum * curPerCost;
        }
        else
        {
            curNum =  Mathf.Min(Mathf.CeilToInt(totalNum * value), totalNum);
            totalCost = curNum * (curPerCost + vipExPerCost);
        }

        _slider.value = (float)curNum / totalNum;
        _txtNum.text = curNum.ToString();
        _curNum = curNum;
        _costSum = totalCost;
        _costType = parameters[0];
        _txtCostSum.text = string.Format(LanguageManager.GetWord(1001776), totalCost);
    }
    
    /// <summary>
    /// Steps the count by changeNum for the plus/minus buttons, clamped to 0..total. It then
    /// redraws the content text and applies the same split pricing as UpdateInfoByValue.
    /// </summary>
    private void UpdateInfoByChange(int changeNum)
    {
        // Set before _slider.value is written, so the onValueChanged listener returns early;
        // cleared again at the end.
        _isChangingByNum = true;
        _curNum = Mathf.Clamp(_curNum + changeNum, 0,
            _dailyBackItemData.backTime + _dailyBackItemData.vipBackTime);
        int type = _dailyBackItemData.activityid;
        var dailyBackCfg = ModelManager.Get<DailyBackModel>().GetDailyBackRewardConfig(_dailyBackItemData);
        var activityCfg = ConfigManager.GetConfig<ConfigDailyactivites>(type);
        _txtContent.text = string.Format(LanguageManager.GetWord(1001775), activityCfg.Name,
            _dailyBackItemData.backTime, _dailyBackItemData.vipBackTime);
        
        var parameters = StringUtil.FormatStr2IntList(dailyBackCfg.BangyuanCost);
        var curPerCost = parameters[1];
        var vipExPerCost = _dailyBackItemData.vipBackCost;
        var totalNum = _dailyBackItemData.backTime + _dailyBackItemData.vipBackTime;
        float value;
        int totalCost;
        if (_dailyBackItemData.backTime > 0)
        {
            value = (float)_curNum / totalNum;
            // Runs up to backTime cost the base price, and each run past it adds vipBackCost. E.g.
            // backTime 3, count 5, base 10, extra 5: 50 + 2*5 = 60.
            totalCost = _curNum > _dailyBackItemData.backTime 
                ? _curNum * curPerCost + (_curNum - _dailyBackItemData.backTime) * vipExPerCost
                : _curNum * curPerCost;
        }
        else
        {
            value = (float)_curNum / totalNum;
            totalCost = _curNum * (curPerCost + vipExPerCost);
        }

        _slider.value = value;
        _txtNum.text = _curNum.ToString();
        _costSum = totalCost;
        _costType = parameters[0];
        _txtCostSum.text = string.Format(LanguageManager.GetWord(1001776), totalCost);
        _isChangingByNum = false;
    }
    
    protected override void RegistEvents()
    {
    }

    #endregion
    
    public void Show(DailyBackItemData data)
    {
        // Stored before the window opens because OnShow calls UpdateInfo, which reads this data
        // without a null check.
        _dailyBackItemData = data;
        IsVisible = true;
    }
    
    protected override void OnShow()
    {
        base.OnShow();
        // Forwards show and hide to every child panel in _panelList.
        _panelList.Foreach(panel => { panel.OnViewShow(); });
        UpdateInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach( panel => { panel.OnViewHide(); });
    }

    public override void Dispose()
    {
        base.Dispose();
        // Disposes the child panels and then the button and icon helpers created in InitUI.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnConfirm.Dispose();
        _btnAdd.Dispose();
        _btnCancel.Dispose();
        _btnMinus.Dispose();
        _imgMoneyExtendPer.Dispose();
        _imgMoneySum.Dispose();
    }
}
