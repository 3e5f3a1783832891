/*
 * Window for a team dungeon selected by a daily activity id. It shows the remaining challenge
 * count, key count, description and reward grid, and it handles buttons for team challenge, direct
 * entry, sweep, buying keys or counts, and a merge-challenge checkbox. Show stores the activity id
 * (requesting the settings list when the id changes) and then refreshes the window or makes it
 * visible. UpdateActivityInfo derives the remaining count as the configured maximum plus VIP
 * extras minus used times, and registered events re-run it or update parts of it when the bag,
 * counts, VIP purchases, settings or player level change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRIBETEC;
using DG.Tweening;
using game_common;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Base;

public class WndTeamCopy : WndBase
{
    #region Field
    private CopyModel _copyModel;

    private BagModel _bagModel;

    private List<PanelBase> _panelList;

	// 参数info
    private RectTransform _chanceInfoPanel;
    private Text _txtChanceInfo;

	// 钥匙相关info
	private Text _txtTipKey;
	private Text _txtTip;
    private ButtonHelper _btnAddKey;
    private ButtonHelper _btnAddChance;
	private ButtonHelper _btnTeam;
	private ButtonHelper _btnGo;
	private ButtonHelper _btnClear;

	private IconHelper _iconKey;

	/// <summary>
	/// Parsed from a comma list; element 0 is the item id counted in the bag and element 1 is shown
	/// beside the owned count in the key text.
	/// </summary>
	private List<int> _listKeyConfig;
	
    private GridScroller _rewardScroller;
    /// <summary>
    /// Caches one item cell per row transform, so that rows recycled by GridScroller reuse their
    /// cell.
    /// </summary>
    private Dictionary<Transform,TemplateItemCell> _showItems;
    // 副本表的activityId
    private int _dailyActivityId;

    private CheckMarkHelperII _mergeChecker;

    #endregion

    #region Init
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _copyModel   = ModelManager.Get<CopyModel>();
        _bagModel    = ModelManager.Get<BagModel>();
		_listKeyConfig = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(360008).ConstList, ',');
    }

    void HandleBtnTeamClick() {
		// The team challenge starts only when a dungeon config exists for the current activity.
		var cfgDungeon = ConfigManager.GetConfig<ConfigDungeoncopy>(_dailyActivityId);
		if (cfgDungeon != null)
			TeamUtil.DoTeamChallenge(cfgDungeon.ActivityID, null);
    }

	void HandleBtnGoClick() {
		var cfgRootDungeon = ConfigManager.GetConfig<ConfigDungeoncopy>(_dailyActivityId);
		// Activities 3 and 53 enter directly, activity 63 goes through the create-tip panel, and
		// any other id does nothing. Each path requests entry to the first id in DungeonID, so a
		// value like "10,11" enters 10.
		switch (_dailyActivityId) {
		case 3:
			TeamUtil.DirectEnterCopy(_dailyActivityId, () => {
				ModelManager.Get<TeamPveWaitingModel>().ReqLeaderEnterDungeonRequest(StringUtil.FormatStr2IntList(cfgRootDungeon.DungeonID, ',')[0]);
			});
			break;
		case 53:

			TeamUtil.DirectEnterCopy(_dailyActivityId, () => {
				ModelManager.Get<TeamPveWaitingModel>().ReqLeaderEnterDungeonRequest(StringUtil.FormatStr2IntList(cfgRootDungeon.DungeonID, ',')[0]);
			});
			break;
		case 63:

			TeamUtil.ShowCreateTipPanel(_dailyActivityId, null, () => {
				ModelManager.Get<TeamPveWaitingModel>().ReqLeaderEnterDungeonRequest(StringUtil.FormatStr2IntList(cfgRootDungeon.DungeonID, ',')[0]);
			});
			break;
		
		default:
			break;
		}
	}

	// 快速扫荡
	void HandleBtnClearClick() {
		var cfgActivity = ConfigManager.GetConfig<ConfigDailyactivites>(_dailyActivityId);
		int ownTimes = 0;
		// Example: a MaxCount of 2, VIP extra of 1 and 1 used time give 2 remaining, and all 2 are
		// sent in a single sweep request.
		int totalTimes = cfgActivity.MaxCount;

        var vIPModel = ModelManager.Get<VIPModel>();
        var curVipCfg = vIPModel.GetVipBuyTimesCfg(_dailyActivityId);
        int vipAdd = 0;
        if (curVipCfg != null)
            vipAdd = vIPModel.GetVipPrivilegesTimesByType(curVipCfg.ID);
        
		int usedTimes = CopyVo.GetCopyChallengeTimes(_dailyActivityId);

		ownTimes = totalTimes + vipAdd - usedTimes;
		if (ownTimes > 0) {
			DungeonType type = DungeonType.Normal;
			// Activity 3 sweeps as PVE, activity 53 sweeps as Desert, and any other id sweeps as
			// Normal.
			switch (_dailyActivityId) {
			case 3:
				type = DungeonType.PVE;
				break;
			case 53:
				type = DungeonType.Desert;
				break;
			default:
				break;
			}
			if (ModelManager.Get<DungeonModel>().IsDungeonCopyCanClear(type)) {
				ModelManager.Get<DungeonModel>().SendToClearHandle(type, 0, 0, ownTimes);
			} else {
				QuickTips.ShowErrorMsg(660002);
			}
		} else {
			QuickTips.ShowMsg(428);
		}
	}

	protected override void InitUI()
    {
        base.InitUI();

        _chanceInfoPanel = UnityUtils.Search<RectTransform>(_go, "ChanceInfo");
        // 信息
        _txtChanceInfo = UnityUtils.Search<Text>(_go, "ChanceInfo/chanceInfo");

		// 钥匙相关
		// 提示文字
		_txtTipKey = UnityUtils.Search<Text>(_go, "tipKey");
        _txtTip = UnityUtils.Search<Text>(_go, "tip");
        // 增加钥匙按钮
        _btnAddKey = new ButtonHelper(UnityUtils.Search(_go, "btnAddKey"));
        // 增加副本次数按钮
        _btnAddChance = new ButtonHelper(UnityUtils.Search(_go, "ChanceInfo/btnAdd"));
		// 创建副本按钮
		_btnTeam = new ButtonHelper(UnityUtils.Search(_go, "btnTeam"));

		// 直接进入
		_btnGo = new ButtonHelper(UnityUtils.Search(_go, "btnGo"));

		// 扫荡
		_btnClear = new ButtonHelper(UnityUtils.Search(_go, "btnClear"));

		_iconKey = new IconHelper(UnityUtils.Search(_go, "tipKey/cellKey"), true);

        _mergeChecker = new CheckMarkHelperII(UnityUtils.Search(_go, "checker"), OnClickMergeCheckerHandler);

         _btnAddKey.SetClickEvent(() =>
            {
                // The shop config id comes from constant 360013, and the store opens on that
                // shop's tab, sub-tab and item.
                var cfg = ConfigManager.GetConfig<ConfigShopconfig>((int)ConfigManager.GetConfig<ConfigConstconfig>(360013).ConstValue);
                WndStore wndStore = UIManager.Instance.GetWndIntance<WndStore>();
                wndStore.Show(cfg.StoreId, cfg.TabIndex, cfg.SubTabIndex, cfg.ItemID);
            });
        _btnAddChance.SetClickEvent(() => 
		{
		    // Opens the VIP count-purchase window with the buy-times config for this activity.
		    var cfg = ModelManager.Get<VIPModel>().GetVipBuyTimesCfg(_dailyActivityId);
            UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(cfg);
        });   
        _btnTeam.SetClickEvent(HandleBtnTeamClick);
		_btnGo.SetClickEvent(HandleBtnGoClick);
		_btnClear.SetClickEvent(HandleBtnClearClick);

        // 奖励
	    _showItems = new Dictionary<Transform, TemplateItemCell>();
	    var scrollView = UnityUtils.Search(_go, "itemScroll");
	    // The reward scroller scrolls horizontally, clones the CommonItemCell template into the
	    // grid, and calls OnRewardScrollChanged for each row it fills.
	    _rewardScroller = scrollView.AddComponent<GridScroller>();
	    _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
	    _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "CommonItemCell");
	    _rewardScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
	    _rewardScroller.Init(OnRewardScrollChanged);
    }

    #endregion

    #region UI Function

    void OnRewardScrollChanged(Transform trans, int index)
    {
        // A row transform gets a cell the first time it is seen, so each transform maps to one
        // cell.
        if (!_showItems.ContainsKey(trans))
        {
            var cell = new TemplateItemCell();
            cell.go = trans.gameObject;
            _showItems.Add(trans, cell);
        }
        var copyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(_dailyActivityId);
        var showItems = DailyActivitesUtil.GetRewardByLevel(copyConfig.reward);
        // The reward list is rebuilt on each call, and rows past its end keep their previous
        // template id.
        if (index >= showItems.Count)
            return;
        var item = _showItems[trans];
        item.templateId = showItems[index];
    }

    void UpdateRewardIcon(IconHelper icon, int id)
    {
        var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(id);
        // A missing item config or a null icon is logged and leaves the icon unchanged.
        if (itemConfig == null || icon == null)
        {
            Log.LogError(string.Format("item is not exist - [{0}]", id));
            return;
        }
        icon.SetIcon(itemConfig.Folder, itemConfig.Icon);
        icon.SetQuality(itemConfig.Quality);
        icon.SetClickEvent((go) =>
        {
            ViewManager.Get<WndTemplateItemTip>().Show(itemConfig);
        });
    }

    void UpdateActivityInfo()
    {
        var copyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(_dailyActivityId);
        var dungeonConfig = ConfigManager.GetConfig<ConfigDungeoncopy>(_dailyActivityId);

        List<int> showItems = DailyActivitesUtil.GetRewardByLevel(copyConfig.reward);
        int showCount = showItems.Count;
        // The row count is set from the level-based reward list before the text fields are
        // refreshed.
        _rewardScroller.UpdateItemCount(showCount);

        _txtTip.text = dungeonConfig.description;
        int ownTimes = 0;
        int totalTimes = copyConfig.MaxCount;
        var vIPModel = ModelManager.Get<VIPModel>();
        int ownKeyCount = BagModel.NumOwn(_listKeyConfig[0]);
        var curVipCfg = vIPModel.GetVipBuyTimesCfg(_dailyActivityId);
        int vipAdd = 0;
        if (curVipCfg != null)
            vipAdd = vIPModel.GetVipPrivilegesTimesByType(curVipCfg.ID);
        game_common.net_msg.KeyDataSync ExpDungeonAddTimes = null;
        // Only activity 63 adds the extra times granted by items, read from common data with 0
        // used when that entry is absent.
        if (_dailyActivityId == 63)
        {
            ExpDungeonAddTimes = CommonDataManager.Get(CommonDataEnum.ExpDungeonItemAddTimes);
            vipAdd += (ExpDungeonAddTimes == null ? 0 : ExpDungeonAddTimes.int_value);
        }
        int usedTimes = CopyVo.GetCopyChallengeTimes(_dailyActivityId);
        ownTimes = totalTimes + vipAdd - usedTimes;
		// Example: a MaxCount of 3, extra of 1 and 5 used times give -1, which is shown as 0
		// against a total of 3; the total excludes the extras.
		if (ownTimes < 0) ownTimes = 0;
		_txtChanceInfo.text = String.Format(LanguageManager.GetWord(1000038), ownTimes, totalTimes);
        // The key text and the buy-key button appear only for activity 63, which also moves the
        // count panel to y 105 instead of 72.
        _txtTipKey.SetActive(dungeonConfig.ActivityID == 63);
        _btnAddKey.SetVisible(dungeonConfig.ActivityID == 63);
        _txtTipKey.text = String.Format(LanguageManager.GetWord(1000039), ownKeyCount, _listKeyConfig[1]);
		var cur = _chanceInfoPanel.anchoredPosition;
        cur.y = dungeonConfig.ActivityID == 63 ? 105 : 72;
        _chanceInfoPanel.anchoredPosition = cur;
		// The key icon always shows the fixed item 940002, whatever the activity.
		UpdateRewardIcon(_iconKey, 940002);

    }
    #endregion

    #region Event handler
    void UpdateKeyInfo(object obj)
    {
        var e = obj as BagEvent;
        // Only bag-room updates recount keys; other room types are ignored.
        if (e.roomType == ModelConst.Room_Type_Bag)
        {
            int ownKeyCount = BagModel.NumOwn(_listKeyConfig[0]);
            _txtTipKey.text = String.Format(LanguageManager.GetWord(1000039), ownKeyCount, _listKeyConfig[1]);
        }
    }
    //刷新副本次数
    void UpdateCountInfo(object obj)
    {
        UpdateActivityInfo();
    }
    #endregion

    #region Show & Hide

	void UpdateMergeChecker() {
		// The merge checkbox is visible only once the player level reaches the threshold from
		// constant 24011.
		_mergeChecker.SetVisible(RoleControl.SelfData._level >= _minMergeChecklevel);
	}

	void ListenBuyVipPrivligeRespose(object obj) {
		UpdateActivityInfo();
	}

	/// <summary>
	/// A field initializer runs when the window object is constructed, so ConfigConstconfig must be
	/// loaded before then.
	/// </summary>
	readonly int _minMergeChecklevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(24011).ConstValue;

	void OnClickMergeCheckerHandler(bool isCheck) {
		// Checking the box opens the merge-times window for this activity; unchecking sends value
		// 0 for the first merge setting id, and does nothing if no such settings exist.
		if (isCheck) {
			ConfigManager.GetConfig<ConfigDungeoncopy>(_dailyActivityId);
			WndMergeChallengeTimes m = ViewManager.Get<WndMergeChallengeTimes>();
			m.ConfigParams(new object[] { _dailyActivityId });
			m.IsVisible = true;
		} else {
			var listSettings = ModelManager.Get<SettingModel>().GetMergeChallenageTimesSetting(_dailyActivityId);
			if (listSettings == null)
				return;
			ModelManager.Get<SettingModel>().RequestModifyPlayerSettingData(listSettings[0], 0);
		}
	}

	void ListenSettingUpdate(object obj) {
		var rsp = obj as List<game_common.net_msg.PlayerSettingData>;
		var listSettings = ModelManager.Get<SettingModel>().GetMergeChallenageTimesSetting(_dailyActivityId);
		if (listSettings == null)
			return;
		// The box follows the response entry whose id matches the first merge setting, with
		// non-zero meaning checked; if no entry matches, the box is turned off.
		for (int i = 0; i < rsp.Count; i++) {
			if (rsp[i].setting_id == listSettings[0]) {
				_mergeChecker.IsOn = rsp[i].setting_value != 0;
				return;
			}	
		}
		_mergeChecker.IsOn = false;
	}

	void ListenMyLevelChanged(object obj) {
		UpdateMergeChecker();
	}

	protected override void RegistEvents() {
        RegistEvent(EventEnum.bagUpdate, new Action<object>(UpdateKeyInfo));
        RegistEvent(EventEnum.OnDungeChaoticCountUpdate, new Action<object>(UpdateCountInfo));
        RegistEvent(EventEnum.OnDesertChallengeCountUpdate, new Action<object>(UpdateCountInfo));
        RegistEvent(EventEnum.OnCopyRedPointUpdate, new Action<object>(UpdateCountInfo));
		RegistEvent(EventEnum.OnBuyVipPrivligeRespose, ListenBuyVipPrivligeRespose);
        RegistEvent(EventEnum.OnSettingListUpdate, ListenSettingUpdate);
        RegistEvent(EventEnum.OnChangeMyLevel, ListenMyLevelChanged);
    }

    public void Show(int activityId)
    {
		// The settings list is requested only when the activity changes, so reopening the same
		// dungeon does not request it again.
		if (activityId != _dailyActivityId) {
			ModelManager.Get<SettingModel>().RequestPlayerSettingList();
		}
        _dailyActivityId = activityId;
        // When already visible, the window refreshes at once; otherwise it only sets visibility,
        // and OnShow below runs the refresh.
        if (base.IsVisible)
        {
            UpdateActivityInfo();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach((panel) => { panel.OnViewShow(); });
        UpdateActivityInfo();

		UpdateMergeChecker();
    }

    protected  override void OnEndShow()
    {
        base.OnEndShow();
        // Takes the sorting order of WndCopy after showing, so this window is drawn at the same
        // layer as that window.
        sortingOrder = ViewManager.Get<WndCopy>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach((panel) => { panel.OnViewHide(); });
    }

	public override void Dispose() {
		base.Dispose();
		// Releases the sub-panels, button and checkbox helpers, and the cached reward cells.
		_panelList.ForeachDispose();
		_panelList.Clear();
		_btnGo.Dispose();
		_btnAddChance.Dispose();
        _btnTeam.Dispose();
		_showItems.Clear();
		_mergeChecker.Dispose();
	}
    #endregion
}
