/*
 * Shows the guild's pending join applications in a recycled vertical grid, and lets a member with
 * the AutoReceiveMember permission turn auto accept on or off and set the minimum level that goes
 * with it. OnShow asks the model for fresh application data and draws whatever the model already
 * holds. The OnGuildApplyListUpdate event redraws the list later through the same handler. The
 * level can be typed on the numeric keyboard window or stepped with the plus and minus buttons,
 * including hold-to-repeat driven by two chained timers. Every change passes through LimitLevel,
 * which clamps the value and refreshes the label. In this view the auto accept state and level
 * reach the server only from the toggle click.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 申请列表
/// </summary>
public class GuildApplyListView : BaseGuildView
{
    private Toggle _autoToggle;
    private Button _clearBtn;
    private Button _refreshBtn;
    private Button _plusBtn;
    private Button _minusBtn;
    private Text _lvTxt;
    private int _limitLevel;
    private int _numBase = 0;   //数字键盘上次输入数字数
    private int _lastNum = 0;   //上次等级
    /// <summary>
    /// Mirrors the toggle. While it is true, editing the level through the label and the down
    /// handlers is refused with a tip, and the click handlers return silently.
    /// </summary>
    private bool _autoAccept;

    private GameObject _gridGo;
    private GameObject _itemGo;

    //加减的计时器的ID
    private int minusTimerId;
    /// <summary>
    /// Zero means no timer is pending. The start IDs hold the 0.5 s delay timer, and the other IDs
    /// hold the 0.1 s step timer that it starts.
    /// </summary>
    private int startMinusTimerId;
    private int plusTimerId;
    private int startPlusTimerId;

    private GridScroller _gridScroll;
    private List<GuildApplyData> _dataList;

    /// <summary>
    /// Holds one item wrapper per grid row transform, created the first time a row is filled and
    /// reused whenever the scroller hands back the same transform.
    /// </summary>
    private Dictionary<Transform, GuildMemberApplyItem> _showItemDic = new Dictionary<Transform, GuildMemberApplyItem>();

    public int LimitLevel
    {
        get { return _limitLevel; }
        set
        {
            // Callers may assign any value, such as 0 or a value past the cap. It is clamped into
            // [MinLimitApplyLevel, MaxLevel], and the minimum check runs last, so the minimum wins
            // if the two bounds ever cross.
            _limitLevel = value;
            if (_limitLevel >= GuildUtil.MaxLevel)
            {
                _limitLevel = GuildUtil.MaxLevel;
            }
            if (_limitLevel <= GuildUtil.MinLimitApplyLevel)
            {
                _limitLevel = GuildUtil.MinLimitApplyLevel;
            }
            UpdateLevelText();
        }
    }

    public GuildApplyListView(GameObject go = null)
            : base(go)
    { }

    protected override void InitView()
    {
        base.InitView();
        _autoToggle = GetComponent<Toggle>("Toggle");
        _autoToggle.RaycastEnabled(new string[] { "Checkmark" });
        _clearBtn = GetComponent<Button>("clearBtn");
        _refreshBtn = GetComponent<Button>("refreshBtn");
        _plusBtn = GetComponent<Button>("plusBtn");
        _minusBtn = GetComponent<Button>("minusBtn");
        _clearBtn.RaycastEnabled();
        _refreshBtn.RaycastEnabled();

        // Plus and minus start hidden, and nothing in this view shows them again.
        _plusBtn.SetActive(false);
        _minusBtn.SetActive(false);

        _itemGo = GetGameObject("contentItem");   //是成员的
        _gridGo = GetGameObject("contentScroll/grid");

        // The template row stays hidden; it is only handed to the grid scroller as its item
        // prefab.
        _itemGo.SetActive(false);
        _lvTxt = GetComponent<Text>("txts/lvTxt");
        _lvTxt.raycastTarget = true;
        _lvTxt.horizontalOverflow = HorizontalWrapMode.Overflow;

        // Set before the grid exists. UpdateAutoAccept overwrites it with the guild's saved level
        // on every show.
        LimitLevel = GuildUtil.DefaultLimitApplyLevel;
        InitGridScroller();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _clearBtn.onClick.AddListener(OnClearBtnClickHandler);
        _clearBtn.gameObject.UIButton();
        _refreshBtn.onClick.AddListener(OnRefreshBtnClickHandler);
        _refreshBtn.gameObject.UIButton();

        _plusBtn.onClick.AddListener(OnPlusBtnClickHandler);
        _plusBtn.gameObject.UIButton();
        // The down and up callbacks drive hold-to-repeat, separate from the onClick step.
        _plusBtn.gameObject.UIButton()._onDown = OnPlusBtnDownClickHandler;
        _plusBtn.gameObject.UIButton()._onUp = OnPlusBtnUpClickHandler;
        _minusBtn.onClick.AddListener(OnMinusBtnClickHandler);
        _minusBtn.gameObject.UIButton();
        _minusBtn.gameObject.UIButton()._onDown = OnMinusBtnDownClickHandler;
        _minusBtn.gameObject.UIButton()._onUp = OnMinusBtnUpClickHandler;
        // The toggle uses a click listener rather than its value-change event, so OnToggleClick
        // assigns isOn itself.
        UIEventListener.Get(_autoToggle.gameObject)._onClick = OnToggleClick;

        UIEventListener.Get(_lvTxt.gameObject)._onClick = OnLevelTextClickHandler;
    }

    public override void OnShow()
    {
        base.OnShow();
        _model.ReqGuildApplyData();
        _model.isApplyOpen = true;
        // Opening the list counts as seeing the new applicants: the flag is cleared, OnRefreshBg
        // is sent, and the WndGuild red point is removed only when the model allows it.
        if (_model.hasNewApplyers)
        {
            _model.hasNewApplyers = false;
            EventManager.Send(EventEnum.OnRefreshBg, null);
            if (_model.CanRemoveMainUIPoint())
            {
                EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndGuild");
            }
        }
        // Draws the cached list straight away, without waiting for the reply to the request above.
        OnApplyListInfoUpdate(null);
        UpdateAutoAccept();
    }

    public override void OnHide()
    {
        base.OnHide();
        _model.isApplyOpen = false;
    }

    private void UpdateAutoAccept()
    {
        if (_model.selfGuildData == null)
        {
            return;
        }
        _autoAccept = _model.selfGuildData.auto_accept_join == 1;
        _autoToggle.isOn = _autoAccept;
        // Goes through the setter, so a stored level that is out of range is shown clamped.
        LimitLevel = _model.selfGuildData.auto_accept_join_level;
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnGuildApplyListUpdate, OnApplyListInfoUpdate);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildApplyListUpdate, OnApplyListInfoUpdate);
    }

    protected override void ResetView()
    {
        base.ResetView();
        if (null != _gridScroll)
        {
            _gridScroll.StopScrollMove();
            _gridScroll.Reset();
        }
    }

    private void OnApplyListInfoUpdate(object obj)
    {
        // With no guild or no list, the grid is cleared rather than left showing old rows.
        if (_model.selfGuildData == null || null == _model.guildApplyDataList)
        {
            _gridScroll.Clear();
            return;
        }

        // Keeps a reference to the model's list. OnScrollChange indexes into it, so the count
        // passed here must match it.
        _dataList = _model.guildApplyDataList;
        _gridScroll.UpdateItemCount(_dataList.Count, true, false);
    }

    /// <summary>
    /// 修改等级
    /// </summary>
    /// <param name="go"></param>
    private void OnLevelTextClickHandler(GameObject go)
    {
        if (_autoAccept)
        {//开启自动
            QuickTips.ShowMsg(LanguageManager.GetWord(1001011));
            return;
        }

        // Saves the level before editing for OnBlankCallback. Assigning 0 clamps to the minimum
        // and redraws the label, so the label is then blanked by hand and digits start from empty.
        _lastNum = LimitLevel;
        LimitLevel = 0;
        _numBase = 0;
        _lvTxt.text = "";
        UIManager.Instance.
            GetWndIntance<WndNumKeyboard>()
            .Show(new System.Action<int>(OnNumClickCallback), ResetClickCallBack, GuildUtil.NumKeyBoardPos, OnBlankCallback, OnOkClickCallback, false);
    }

    private void ResetClickCallBack()
    {
        LimitLevel = GuildUtil.DefaultLimitApplyLevel;
        _numBase = 0;
    }

    /// <summary>
    /// _numBase keeps the raw digits, unclamped. Typing 1 then 5 sets the level to 1 (clamped up to
    /// the minimum) and then to 15, because 1*10+5 is built from _numBase and not from the clamped
    /// level.
    /// </summary>
    private void OnNumClickCallback(int digit)
    {
        LimitLevel = _numBase * 10 + digit;
        _numBase = _numBase * 10 + digit;
    }
    /// <summary>
    /// Ignores inputNum and stores the level built from the digits as the value to restore.
    /// </summary>
    private void OnOkClickCallback(int inputNum)
    {
        _lastNum = LimitLevel;
    }

    /// <summary>
    /// Restores _lastNum: the level from before editing, or the last one confirmed with OK.
    /// </summary>
    private void OnBlankCallback()
    {
        LimitLevel = _lastNum;
    }

    private void OnToggleClick(GameObject go)
    {
        // Without the permission, the toggle is left untouched and a tip is shown.
        if (_model.selfGuildMemeberData.permissionCfg.AutoReceiveMember == 1)
        {
            // Flips from _autoAccept instead of reading the toggle, then sends the new state with
            // the current level. For example, turning it on at level 30 sends (1, 30).
            _autoToggle.isOn = !_autoAccept;
            _autoAccept = !_autoAccept;
            _model.ReqSetAutoAccept(_autoAccept ? 1 : 0, LimitLevel);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001012));
        }
    }

    private void OnClearBtnClickHandler()
    {
        _model.ReqClearApplyList();
    }

    private void UpdateLevelText()
    {
        _lvTxt.text = _limitLevel.ToString();
    }

    private void OnRefreshBtnClickHandler()
    {
        // Skips the request while CheckOptionInCd reports GuildRefreshApplyList as true.
        if (CheckOptionInCd(OptionCDType.GuildRefreshApplyList))
        {
            return;
        }
        _model.ReqGuildApplyData();
        QuickTips.ShowMsg(LanguageManager.GetWord(1001013));
    }


    /// <summary>
    /// 等级-
    /// </summary>
    private void OnMinusBtnClickHandler()
    {
        //页面开关已经没用了
        if (_model.selfGuildMemeberData.permissionCfg.AutoReceiveMember != 1)
        {
            return;
        }
        // The tips for missing permission or auto accept come from the down handler; this click
        // handler just returns.
        if(_autoAccept)
        {
            return;
        }
        LimitLevel--;
    }

    private void OnMinusBtnDownClickHandler(GameObject go)
    {
        if (_model.selfGuildMemeberData.permissionCfg.AutoReceiveMember != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001014));
            return;
        }
        if (_autoAccept)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001011));
            return;
        }
        // Holding the button waits 0.5 s, then starts a 0.1 s timer whose callback lowers the
        // level by one. Clamping in LimitLevel stops it at the minimum.
        startMinusTimerId = TimerManager.Regist(0.5f, (int id) =>
        {
            minusTimerId = TimerManager.Regist(0.1f, (int di) =>
            {
                LimitLevel--;
            }, true, 1000);
            // The delay timer has fired by this point, so its ID is cleared and the up handler
            // won't unregister it.
            startMinusTimerId = 0;
        });
        
    }

    private void OnMinusBtnUpClickHandler(GameObject go)
    {
        // Cancels whichever timer is still pending and zeroes both IDs, so the next press starts
        // clean.
        if (startMinusTimerId != 0)
        {
            TimerManager.UnRegist(startMinusTimerId);
        }
        if (minusTimerId != 0) { 
            TimerManager.UnRegist(minusTimerId);
        }
        startMinusTimerId = 0;
        minusTimerId = 0;
    }

    private void OnPlusBtnDownClickHandler(GameObject go)
    {
        if (_model.selfGuildMemeberData.permissionCfg.AutoReceiveMember != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001014));
            return;
        }
        if (_autoAccept)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001011));
            return;
        }
        // Same hold-to-repeat as the minus button, but it raises the level and stops at MaxLevel.
        startPlusTimerId = TimerManager.Regist(0.5f, (int id) =>
        {
            plusTimerId = TimerManager.Regist(0.1f, (int di) =>
            {
                LimitLevel++;
            }, true, 1000);
            startPlusTimerId = 0;
        });
        
    }

    private void OnPlusBtnUpClickHandler(GameObject go)
    {
        if (startPlusTimerId != 0)
        {
            TimerManager.UnRegist(startPlusTimerId);
        }
        if (plusTimerId != 0)
        {
            TimerManager.UnRegist(plusTimerId);
        }
        plusTimerId = 0;
        startPlusTimerId = 0;
    }

    private void OnPlusBtnClickHandler()
    {
        if (_model.selfGuildMemeberData.permissionCfg.AutoReceiveMember != 1)
        {
            return;
        }
        if (_autoAccept)
        {
            return;
        }
        LimitLevel++;
    }

    #region grid 
    private void OnScrollChange(Transform trans, int index)
    {
        GuildMemberApplyItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new GuildMemberApplyItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // The index comes from the scroller and must stay inside _dataList, which is why the item
        // count is set from the same list.
        GuildApplyData data = _dataList[index];
        GuildMemberApplyItem currItem = _showItemDic[trans];
        currItem.Index = index;
        currItem.SetInfo(data, GuildUtil.Datas2StringList(new object[] {
                            data.name,
                            data.level,
                            CareerUtil.GetCareerName(data.career,data.transfer_level),
                            data.invite_name==""?LanguageManager.GetWord(1000313):data.invite_name
                    }));
    }



    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        // The rows filled by OnScrollChange start from a count of 0; UpdateItemCount sets the real
        // count later.
        _gridScroll.Init(OnScrollChange, 0, Vector2.zero);
    }
    #endregion
}
