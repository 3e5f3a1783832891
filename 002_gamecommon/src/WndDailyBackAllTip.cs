/*
 * Confirmation dialog for claiming every daily back reward at once. Each time it is shown, it
 * forces the extra-reward checkmark on and sums the cost of every DailyBackModel info entry twice,
 * once with the extra reward and once without. It then displays the total that matches the
 * checkmark, and toggling the checkmark swaps the displayed total without recomputing. The cost
 * icon comes from the first entry's config, and Confirm sends the claim request with the checkmark
 * state and closes the window.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndDailyBackAllTip : WndBase
{
    private List<PanelBase> _panelList;

    private DailyBackModel _dailyBackModel;
    private Text _txtContent;
    private Text _txtCostSum;
    private IconHelper _imgCost;
    private CheckMarkHelper _checkMarkExtend;
    private ButtonHelper _btnConfirm;
    private ButtonHelper _btnCancel;

    /// <summary>
    /// These totals are cached by UpdateCostInfo and read by the checkmark callback, so they hold
    /// zero until the first show computes them.
    /// </summary>
    private int _costSum;
    private int _costSumIncludeExtend;
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _dailyBackModel = ModelManager.Get<DailyBackModel>();
    }
   
    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg","mask");

        var btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go => { IsVisible = false; });

        _txtContent = UnityUtils.Search<Text>(_go, "content");
        _txtCostSum = UnityUtils.Search<Text>(_go, "costSum");

        _imgCost = new IconHelper(UnityUtils.Search<Image>(_go, "imgMoney"), false);

        _checkMarkExtend = new CheckMarkHelper(_go.Search("checkmark"), isOn =>
        {
            _txtCostSum.text = string.Format(LanguageManager.GetWord(1001774),isOn?_costSumIncludeExtend:_costSum);
        })
        {
            IsOn = true
        };

        _btnConfirm = new ButtonHelper(_go.Search("btnGo"));
        _btnCancel = new ButtonHelper(_go.Search("btnCancel"));

        _btnConfirm.SetClickEvent(() =>
        {
            // Sends 1 together with whether extra rewards are included, and closes the window
            // without waiting for the reply.
            ModelManager.Get<DailyBackModel>().MsgReqAllActivityBackReward(1, _checkMarkExtend.IsOn);
            IsVisible = false;
        });

        _btnCancel.SetClickEvent(() =>
        {
            IsVisible = false;
        });
    }

    void UpdateCostInfo()
    {
        var backInfoList = _dailyBackModel.InfoList;

        // Each entry is costed by GetDailyBackCostSum. For example, two entries costing 10 and 20
        // without the extra and 15 and 30 with it give totals of 30 and 45.
        _costSum = backInfoList.Sum(v => _dailyBackModel.GetDailyBackCostSum(v, false));
        _costSumIncludeExtend = backInfoList.Sum(v => _dailyBackModel.GetDailyBackCostSum(v, true));

        _txtCostSum.text = string.Format(LanguageManager.GetWord(1001774), _checkMarkExtend.IsOn ? _costSumIncludeExtend : _costSum);

        // The icon is set from the first entry only, so every entry is shown with that currency;
        // with an empty list the icon keeps its previous image.
        if (backInfoList.Count > 0)
        {
            var config = ModelManager.Get<DailyBackModel>().GetDailyBackRewardConfig(backInfoList[0]);
            if (config != null)
            {
                // BangyuanCost is a comma-separated list, and its first number is used as the item
                // config id whose folder and icon are shown.
                List<int> vStr = StringUtil.FormatStr2IntList(config.BangyuanCost, ',');
                ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(vStr[0]);
                _imgCost.SetIcon(itemConfig.Folder, itemConfig.Icon);
            }
            else
            {
                UnityEngine.Debug.LogError("不存在的配置数据:" + backInfoList[0].activityid);
            }
        }
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());

        // 用额外奖励参与计算
        _checkMarkExtend.IsOn = true;
        // This runs after the checkmark is forced on so that the displayed total matches the
        // checkmark.
        UpdateCostInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnConfirm.Dispose();
        _btnCancel.Dispose();

        _imgCost.Dispose();
    }
}
