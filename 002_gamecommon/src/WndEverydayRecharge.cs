/*
 * Shows daily recharge rewards in three stage tabs, with a second list for the weekly rewards.
 * Init caches the model and control, and InitView builds the tab buttons, both scroll views and
 * the claim and recharge buttons. OnShow registers the update events, renames the tabs, requests
 * fresh daily and weekly data, and redraws at once from cached model data. A later update event
 * redraws again. Selecting a tab fills the reward list for that stage and reads its reward state.
 * State 0 swaps in the recharge button, 1 makes the claim button send a claim request, and 2 greys
 * it out with a claimed tip. The progress line shows today's recharge, capped at the largest stage
 * limit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndEverydayRecharge : WndBase
{
    /// <summary>
    /// Tab buttons are indexed 0 to 2. Model stages are 1-based, so tab i reads stage i + 1.
    /// </summary>
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();
    private Button _closeBtn;
    private GameObject _contentPanel;
    private GameObject _simpleScrollRoot;
    private GameObject _simpleTemplateGo;
    private UISimpleScrollView _simpleScrollView;
    private GameObject _scrollRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;
    private int _tabIndex;
    private EverydayRechargeModel _everydayRechargeModel;
    private EverydayRechargeControl _everydayRechargeControl;
    private game_common.net_msg.WeekDayTotalPay _dailyDynamicData;
    private int _dailyRewardState;
    private ButtonHelper _getBtn;
    private ButtonHelper _rechargeBtn;
    private Text _progressText;
    /// <summary>
    /// Largest IncreaseLimit across the stages. It is computed lazily and 0 means not yet computed.
    /// </summary>
    private int _maxFillNum;

    public override void Init()
    {
        base.Init();
        // The window is disposed together with its scene, so Dispose must release the scroll views
        // and buttons.
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _everydayRechargeModel = ModelManager.Get<EverydayRechargeModel>();
        _everydayRechargeControl = ControlManager.Get<EverydayRechargeControl>();
        _maxFillNum = 0;
    }
    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        _closeBtn = Search<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener(delegate 
        { 
            IsVisible = false;
        });
        _contentPanel = Search(_go, "content");
        _simpleScrollRoot = Search(_contentPanel, "scrollView");
        _simpleTemplateGo = Search(_simpleScrollRoot, "item");
        _simpleScrollView = new UISimpleScrollView(_simpleScrollRoot, _simpleTemplateGo, typeof(EverydayRechargeRewardItem).Name, 330, 210);
        _simpleScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _simpleScrollView.SetSpacing(30, 30);
        _scrollRoot = Search(_contentPanel, "scroll");
        _templateGo = Search(_scrollRoot, "item");
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, typeof(EverydayRechargeRewardItem2).Name, 272,415);
        _scrollView.SetSpacing(0, 1);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        // These labels are placeholders; OnShow overwrites them with the model's tab names on
        // every show.
        string[] types = new string[3] { LanguageManager.GetWord(1000743), LanguageManager.GetWord(1000744), LanguageManager.GetWord(1000745) };
        for (int i = 0; i < types.Length; i++)
        {
            int index = i;
            GameObject iconGo = UGUITools.Find(_contentPanel, "toggles/btn" + i);
            ButtonHelper tabBtn = new ButtonHelper(iconGo);
            tabBtn.SetName(types[i]);
            tabBtn.SetClickEvent(delegate
            {
                // Clicking the current tab does nothing, so its list is not rebuilt.
                if (_tabIndex != index)
                {
                    HandleTabChange(index);
                }
            });
            _tabBtns.Add(tabBtn);
            GameObject tipGo = UGUITools.Find(iconGo, "tip");
            Util.SetActiveExt(tipGo, false);
            _tabRedDotDic.Add(i, tipGo);
        }
        _getBtn = new ButtonHelper(UGUITools.Find(_contentPanel, "getBtn"));
        _getBtn.SetClickEvent(() =>
        {
            // State 0 opens the recharge tab of the money window. State 1 claims this stage's
            // reward by reward_id, and state 2 only repeats the claimed tip.
            if (_dailyRewardState == 0)
            {
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
            }
            else if (_dailyRewardState == 1)
            {
                _everydayRechargeControl.RequestTakeDailyTotalPay(_dailyDynamicData.reward_id);
            }
            else if (_dailyRewardState == 2)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000494));
            }
        });
        _rechargeBtn = new ButtonHelper(UGUITools.Find(_contentPanel, "rechargeBtn"));
        _rechargeBtn.SetClickEvent(() =>
        {
            ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
        });
        _rechargeBtn.SetVisible(false);
        _progressText = UGUITools.GetComponent<Text>(_contentPanel, "progressText");
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.PayActivityUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnDailyRechargeInfoUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnWeekDayRechargeInfoUpdate, SetWeekData);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.PayActivityUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnDailyRechargeInfoUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnWeekDayRechargeInfoUpdate, SetWeekData);
    }

    private void HandleTabChange(int index)
    {
        if (index < 0)
        {
            return;
        }
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);
        List<ConfigPaydailylevelone> configPaydailylevelone = _everydayRechargeModel.GetDailyRechargeBaseDatas();
        // The index must lie within the model's base data list. Unlike negative values, an index
        // past the end is not guarded.
        ConfigPaydailylevelone dataIndex = configPaydailylevelone[index];
        _simpleScrollView.SetDatas(dataIndex.Item.Cast<object>().ToList());
        UpdateBtnState();
    }

    private void UpdateBtnState()
    {
        // The dynamic data is cached here because the claim button needs its reward_id for the
        // current tab.
        _dailyDynamicData = _everydayRechargeModel.GetDailyDynamicDataByStage(_tabIndex + 1);
        _dailyRewardState = _everydayRechargeModel.GetDailyRewardState(_tabIndex + 1);
        // Only states 1 and 2 relabel the claim button. Any other non-zero state shows it with the
        // previous label and grey state.
        if (_dailyRewardState == 0)
        {
            _getBtn.SetVisible(false);
            _rechargeBtn.SetVisible(true);
        }
        else
        {
            _getBtn.SetVisible(true);
            _rechargeBtn.SetVisible(false);
            if (_dailyRewardState == 1)
            {
                _getBtn.SetName(LanguageManager.GetWord(1000077));
                _getBtn.SetGray(false);
            }
            else if (_dailyRewardState == 2)
            {
                _getBtn.SetName(LanguageManager.GetWord(1000494));
                _getBtn.SetGray(true);
            }
        }
    }

    /// <summary>
    /// 设置每日充值信息
    /// </summary>
    /// <param name="obj"></param>
    public void SetDailyData(object obj = null)
    {
        int index = 0;
        List<game_common.net_msg.WeekDayTotalPay> dailyRechargeInfos = _everydayRechargeModel.DailyRechargeInfos;
        // Opens on the first stage whose reward is not yet claimed, that is, state 0 or 1. If
        // every stage is claimed, or no daily info exists, tab 0 is chosen.
        for (int i = 0; i < dailyRechargeInfos.Count; i++)
        {
            int state = _everydayRechargeModel.GetDailyRewardState(i + 1);
            if (state == 0 || state == 1)
            {
                index = i;
                break;
            }
        }
        HandleTabChange(index);
        // The max is recomputed only while it is 0, so if every IncreaseLimit is 0 the scan runs
        // on every refresh.
        if (_maxFillNum == 0)
        {
            List<ConfigPaydailylevelone> dailyRechargeBaseDatas = _everydayRechargeModel.GetDailyRechargeBaseDatas();
            for (int i = 0; i < dailyRechargeBaseDatas.Count; i++)
            {
                if (dailyRechargeBaseDatas[i].IncreaseLimit > _maxFillNum)
                {
                    _maxFillNum = dailyRechargeBaseDatas[i].IncreaseLimit;
                }
            }
        }
        // Today's recharge is converted by GlobalDefine.Money_Rate and capped at the max so the
        // text never exceeds it. For example, 680 against a max of 648 shows 648 / 648.
        float todayFill = ModelManager.Get<PayModel>().numFillToday * GlobalDefine.Money_Rate;
        if (todayFill > _maxFillNum)
        {
            todayFill = _maxFillNum;
        }
        _progressText.text = string.Format(LanguageManager.GetWord(1000746), todayFill, _maxFillNum);
    }

    public void SetWeekData(object obj = null)
    {
        List<ConfigPaydailyleveltwo> configPaydailyleveltwo = _everydayRechargeModel.GetWeekDayRechargeBaseDatas();
        _scrollView.SetDatas(configPaydailyleveltwo.Cast<object>().ToList());
    }
    /// <summary>
    /// 更新 dynamic 数据
    /// </summary>
    private void UpdateDynamicData(object obj = null)
    {
        // Both refreshes run because PayActivityUpdate and OnDailyRechargeInfoUpdate can affect
        // either list and the progress text.
        SetDailyData();
        SetWeekData();
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Listeners are registered on every show and removed on every hide or dispose, so they
        // stay paired across repeated shows.
        AddListener();
        List<string> tabNames = _everydayRechargeModel.GetTabNames();
        // This loop assumes the model returns no more tab names than the three buttons built in
        // InitView.
        for (int i = 0; i < tabNames.Count; i++)
        {
            _tabBtns[i].SetName(tabNames[i]);
        }
        _everydayRechargeControl.RequestDailyTotalPay();
        _everydayRechargeControl.RequestWeekDayTotalPay();
        // This first redraw uses whatever the model already holds. The requests above refresh the
        // lists through the update events when their responses arrive.
        UpdateDynamicData();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        _simpleScrollView.Dispose();
        _scrollView.Dispose();
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
        _tabRedDotDic.Clear();
    }
}
