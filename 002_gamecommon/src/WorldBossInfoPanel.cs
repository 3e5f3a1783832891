/*
 * Drives the boss detail view: it reads the boss picked in WorldBossModel.TargetBossId, then
 * builds its 3D model, attribute lines, drop icons and floor buttons, and shows or hides
 * sub-panels by boss type (Normal, Home, Person, Abyss). Init finds and wires all widgets once.
 * OnShow sets the current floor, reapplies the base/drop tab and calls UpdateBossInfoPanel, which
 * stores the boss in _bossInfoVo for the type-dependent Update methods to read. A floor click
 * changes TargetBossId and sends OnWorldBossInfoClick, whose listener reloads the whole panel,
 * while other registered events refresh only the parts they touch. The displayed model is released
 * in OnHide, OnViewHide and OnDispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class WorldBossInfoPanel : PanelBase
{
	private WorldBossModel _worldBossModel;
    /// <summary>
    /// Child panels that follow this panel's lifecycle; OnShow, OnHide and OnDispose forward to
    /// each entry, which is only the boss list panel here.
    /// </summary>
    private List<PanelBase> _panelList;
	private WorldBossListPanel _bossListPanel;
	private GameObject _bossBasePanel;
	/// <summary>
	/// Which of the two tabs is showing; it is not reset on show, so the tab the player last chose
	/// survives hiding and reopening.
	/// </summary>
	private EnumBossShowType _bossShowType = EnumBossShowType.DropInfo;
	private GameObject _displayPanel;
    private UIComModel _uiModel;
    private GameObject _bossDropPanel;
    private GameObject _dropPanelInBossDropPanel;
    private GameObject _normalHomeAbyssPanelInBossDropPanle;
    private GameObject _homePanelInBossDropPanel;
    private GameObject _personAbyssPanelInBossDropPanel;
    private RectTransform _focusPanel;
    private GameObject _normalPersonAbyssPanel;
    private GameObject _normalPanel;
    private GameObject _bossHomePanel;
	private GameObject _normalAndHomePanel;
	private UnityEngine.UI.GridLayoutGroup _floorLayout;
	private List<ButtonHelper> _btnFloorList;
    private Text _txtVipTip;
    /// <summary>
    /// 1-based floor of the current boss, used as _btnFloorList[_floor - 1]; OnShow sets it to 0
    /// for Person and Abyss bosses, which never reach the floor-button code.
    /// </summary>
    private int _floor;
    private Text _txtTip;
    private Text _txtRewardChance;
    private Text _txtRewardTip;
    private CheckMarkHelper _focusCheckMark;
    private ButtonHelper _btnJoinInfoHelp;
    private ButtonHelper _btnSwitch;
    private ButtonHelper _btnHitKillInfo;
    private ButtonHelper _btnEnter;
    private ButtonHelper _btnHelp;
    private ButtonHelper _btnAddRewardChance;
    /// <summary>
    /// Pool of attribute text rows that UpdateBossAttriInfo grows by cloning a template and reuses
    /// across bosses.
    /// </summary>
    private List<Text> _txtBossAttriInfoList;
    /// <summary>
    /// Boss currently shown; null until the first UpdateBossInfoPanel, and most handlers read it
    /// without a check.
    /// </summary>
    private WorldBossInfoVo _bossInfoVo;
    private GridLayoutGroup _rewardLayout;
    private List<IconHelper> _rewardItemList;
    private List<IconHelper> _personalAbyssRewardItemList;
    private RectTransform _rtDisplayPanel;
    /// <summary>
    /// Anchored position of the model display captured at init, so per-boss offsets are always
    /// applied from this base rather than piling up.
    /// </summary>
    private Vector2 _defaultPos;

    public WorldBossInfoPanel(GameObject basePanel) : base(basePanel)
    {

    }

    /// <summary>
    /// The init calls run in dependency order: InitBasePanel must come first because the person and
    /// reward init steps search inside _bossDropPanel and _dropPanelInBossDropPanel, and
    /// InitBossModel needs _bossBasePanel.
    /// </summary>
    protected override void Init()
	{
        base.Init();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _panelList = new List<PanelBase>();
        InitBasePanel();
		InitBossHomePanel();
	    InitBossFloorPanel();
        InitBossPersonPanel();
		InitBossListPanel();
		InitBossModel();
        InitRewardItemList();
    }

	private void InitBasePanel()
	{
	    _bossBasePanel = _basePanel.Search("bossBasePanel");
        _bossDropPanel = _basePanel.Search("bossDropPanel");
        _dropPanelInBossDropPanel = _bossDropPanel.Search("dropPanel");
        _normalHomeAbyssPanelInBossDropPanle = _bossDropPanel.Search("normalHomeAbyssPanel");
        _homePanelInBossDropPanel = _bossDropPanel.Search("homePanel");
        _normalPersonAbyssPanel = _basePanel.Search("normalPersonAbyssPanel");
        _normalPanel = _basePanel.Search("normalPanel");
	    _txtTip = _normalHomeAbyssPanelInBossDropPanle.Search<Text>("bossTip");
	    _txtRewardChance = _normalPersonAbyssPanel.Search<Text>("chanceInfo");
	    _focusPanel = _normalHomeAbyssPanelInBossDropPanle.Search<RectTransform>("focus");
	    // Toggling the focus checkbox writes the flag onto the current boss; only turning it on
	    // sends OnWorldBossFocusClick.
	    _focusCheckMark = new CheckMarkHelper(_focusPanel.gameObject,isOn=>
	    {
	        _bossInfoVo.SetFocus(isOn);
            if (isOn)
            {
                EventManager.Send(EventEnum.OnWorldBossFocusClick);
            }	        
	    });
        _txtBossAttriInfoList = new List<Text>();
	    _btnSwitch = new ButtonHelper(_basePanel.Search("btnSwitch"));
	    _btnHitKillInfo = new ButtonHelper(_basePanel.Search("btnHitInfo"));
        _btnEnter = new ButtonHelper(_basePanel.Search("btnGo"));
	    _btnHelp = new ButtonHelper(_normalPersonAbyssPanel.Search("btnHelp"));
	    _btnAddRewardChance = new ButtonHelper(_normalPersonAbyssPanel.Search("btnAdd"));
	    // Each click flips between the two tabs: BaseInfo goes to DropInfo and any other state
	    // goes to BaseInfo.
	    _btnSwitch.SetClickEvent(()=>
	    {
	        HandleBtnSwitchClick(_bossShowType == EnumBossShowType.BaseInfo ? EnumBossShowType.DropInfo : EnumBossShowType.BaseInfo);
        });
	    _btnHitKillInfo.SetClickEvent(()=>
	    {
	        EventManager.Send(EventEnum.OnWorldBossHitKillClick);
	    });
	    _btnEnter.SetClickEvent(()=>
	    {
	        // The enter request needs a loaded boss; before the first refresh the click does
	        // nothing.
	        if (_bossInfoVo != null)
	        {
	            ControlManager.Get<WorldBossControl>().TryEnterWorldBoss(_bossInfoVo.Id);
            }	        
	    });
	    _btnHelp.SetClickEvent(()=>
	    {
	        // The help popup body text depends on whether the current boss is an Abyss boss.
	        UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), LanguageManager.GetWord(_bossInfoVo.BossType == EnumBossType.Abyss ? 740002 : 320003), false, null);
	    });    
	    // The VIP model is fetched once here and captured by the click handler below.
	    var vipModel = ModelManager.Get<VIPModel>();
	    _btnAddRewardChance.SetClickEvent(()=>
	    {
	        // Buying extra reward chances applies only to Normal and Person bosses; Home and Abyss
	        // clicks fall through without opening a window.
	        if (_bossInfoVo == null)
	        {
	            return;
	        }
	        if (_bossInfoVo.BossType == EnumBossType.Normal)
	        {
	            // The Normal and Person branches get the buy-times config differently, one through
	            // the VIP model and one straight from the config table, but both open the same
	            // purchase window.
	            var vipCfg = vipModel.GetVipBuyTimesCfg((int)VipBuyTimesNew.WorldBossRewardTimes);
	            UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(vipCfg);
	        }
	        else if (_bossInfoVo.BossType == EnumBossType.Person)
	        {
	            var vipCfg = ConfigManager.GetConfig<ConfigVipbuytimes>((int) VipBuyTimesNew.PersonalBossRewardTimes);
                UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(vipCfg);
            }	        
	    });
	}

    private void InitBossHomePanel()
    {
        _bossHomePanel = _basePanel.Search("homePanel");
        _txtVipTip = _bossHomePanel.Search<Text>("vipTip");       
    }

    private void InitBossFloorPanel()
	{
        _normalAndHomePanel = _basePanel.Search("normalAndHomePanel");
        _floorLayout = _normalAndHomePanel.SearchIncludeChildren<GridLayoutGroup>("grid");
	    var item = _floorLayout.Search("item").gameObject;
        LanguageManager.GetWord(1001233);
        LanguageManager.GetWord(1001234);
        LanguageManager.GetWord(1001235);
        LanguageManager.GetWord(1001236);
        LanguageManager.GetWord(1001237);
        LanguageManager.GetWord(1001238);
        LanguageManager.GetWord(1001239);
        LanguageManager.GetWord(1001240);
        LanguageManager.GetWord(1001241);
        LanguageManager.GetWord(1001242);
        // One button is created for the largest floor count in the model; UpdateBossFloorInfo
        // later hides the ones the current boss type does not use.
        _btnFloorList = new List<ButtonHelper>(_worldBossModel.BossInfoHelper.MaxFloor);
	    for (var i = 0; i < _worldBossModel.BossInfoHelper.MaxFloor; i++)
	    {
	        // The loop counter is copied into a fresh local because a C# for-loop variable is
	        // shared by all iterations; capturing i directly would make every button report the
	        // final value.
	        var floor = i + 1;
	        // Each floor button is a clone of the "item" template placed under the same parent and
	        // activated.
	        var go = UnityEngine.Object.Instantiate(item);
	        item.transform.parent.AddChild(go);
	        go.SetActive(true);
	        var buttonHelper = new ButtonHelper(go);
	        buttonHelper.SetName((i + 1) + "层");
	        buttonHelper.SetClickEvent(()=> HandleBossFloorClick(floor));
            _btnFloorList.Add(buttonHelper);
	    }
        var shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        #region 累计参与奖励Tips按钮         
        _btnJoinInfoHelp = new ButtonHelper(_normalAndHomePanel.Search("btnJoinInfoHelp"));
	    _btnJoinInfoHelp.SetClickEvent(() =>
	    {
	        // The tip text is filled from the remaining counts for all three boss kinds held in
	        // ShanHaiZhiModel, read at click time so it shows current values.
	        var txt = LanguageManager.GetWord(720001,
	            shanhaizhiModel.worldBossLeftCount, shanhaizhiModel.homeBossLeftCount, shanhaizhiModel.interBossLeftCount);
	        ViewManager.Get<WndTip>().ShowNormal(txt, 360, TextAnchor.MiddleLeft);            
        });
        #endregion
	}

    private void InitBossPersonPanel()
    {
        _personAbyssPanelInBossDropPanel = _bossDropPanel.Search("personAbyssPanel");
        _txtRewardTip = _personAbyssPanelInBossDropPanel.Search<Text>("txtRewardTip");
        var rewardLayout = _personAbyssPanelInBossDropPanel.Search<GridLayoutGroup>("rewardLayout");
        // The personal and Abyss panel has four fixed reward slots named reward1 to reward4;
        // UpdateBossPersonAbyssPanel shows at most this many must-drop items.
        _personalAbyssRewardItemList = new List<IconHelper>(4);
        for (var i = 0; i < 4; ++i)
        {
            var rewardItem = new IconHelper(rewardLayout.Search("reward" + (i + 1)).gameObject);
            _personalAbyssRewardItemList.Add(rewardItem);
        }
    }

	private void InitBossListPanel()
	{
	    var go = _basePanel.Search("bossListPanel");
		// The list panel is kept in _panelList so its show, hide and dispose calls follow this
		// panel's.
		_bossListPanel = new WorldBossListPanel(go);
        _panelList.Add(_bossListPanel);
    }

	private void InitBossModel()
	{
	    _displayPanel = _bossBasePanel.Search("modelDisplay");
        _rtDisplayPanel = _displayPanel.Search<RectTransform>();
        // Saved before any boss is shown so that later offsets always start from the layout's
        // original position.
        _defaultPos = _rtDisplayPanel.anchoredPosition;
    }

    private void InitRewardItemList()
    {
        _rewardLayout = _dropPanelInBossDropPanel.Search<GridLayoutGroup>("rewardLayout");
        // Ten fixed drop slots named reward1 to reward10; drops past the tenth are not shown.
        _rewardItemList = new List<IconHelper>(10);
        for (var i = 0; i < 10; ++i)
        {
            var rewardItem = new IconHelper(_rewardLayout.Search("reward" + (i + 1)).gameObject);
            _rewardItemList.Add(rewardItem);
        }
    }

    /// <summary>
    /// Recreates the boss model from scratch on every refresh: the previous UIComModel is disposed
    /// first, then the component is fetched or added again on the display object.
    /// </summary>
    private void UpdateBossModel()
    {
        ModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(747, 384, new Vector3(0, 0, 0));
        var path = ResUtil.GetNpcResUrl(_bossInfoVo.ResId);
        // When the boss's own NPC asset is missing, a constant config entry gives a resource-model
        // id whose ResUrl is used instead under prefab/char/.
        if (!ResourceManager.HasAssets(path))
        {
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(120);
            if (cfg != null)
            {
                var resCfg = ConfigManager.GetConfig<ConfigResmodel>((int)cfg.ConstValue);
                path = "prefab/char/" + resCfg.ResUrl;
            }
        }      
        // ModelParaList is an optional per-boss override: index 0 is the scale, 3 the x offset, 4
        // the y offset and 7 the rotation angle. Empty means the default position, a 180 degree
        // angle, no y offset and ModelScale. For example, with a default position of (10, 20) and
        // an entry 3 of 5, the display moves to (15, 20).
        var modelInfo = _bossInfoVo.ModelParaList;
        float angle = 180f;
        float yOffset = 0;
        float scale = _bossInfoVo.ModelScale;
        if (modelInfo.Count == 0)
        {
            _rtDisplayPanel.anchoredPosition = _defaultPos;
        }
        else
        {
            scale = modelInfo[0];        
            var newPos = _defaultPos;
            newPos.x += modelInfo[3];
            yOffset = modelInfo[4];
            _rtDisplayPanel.anchoredPosition = newPos;
            angle = modelInfo[7];
        }       
        _uiModel.CreateModel(path, 15, true, scale, false, () =>
        {
            // Once the model exists its RawImage stops catching raycasts, so clicks pass through
            // it to the widgets beneath.
            _displayPanel.Search<RawImage>().raycastTarget = false;
        }, angle, yOffset, UIComModel.AnimationType.OnlyShow);
    }

    private void ModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    /// <summary>
    /// Lays out the drop tab for the boss type and then toggles each sub-panel. A Person boss puts
    /// both the drop panel and the personal/Abyss panel at y 0. Abyss puts the drop panel at 150
    /// and Normal or Home at 140, with the personal/Abyss panel at -235 for all three. The shared
    /// buttons are reset before the per-type updates, so each type only switches on what it needs.
    /// </summary>
    private void UpdateBossBaseInfo()
    {
        var pos = _dropPanelInBossDropPanel.transform.localPosition;
        pos.y = _bossInfoVo.BossType == EnumBossType.Person ? 0 : _bossInfoVo.BossType == EnumBossType.Abyss ? 150 : 140;
        _dropPanelInBossDropPanel.transform.localPosition = pos;
        pos = _personAbyssPanelInBossDropPanel.transform.localPosition;
        pos.y = _bossInfoVo.BossType == EnumBossType.Person ? 0 : -235;
        _personAbyssPanelInBossDropPanel.transform.localPosition = pos;
        _focusPanel.anchoredPosition = _bossInfoVo.BossType == EnumBossType.Abyss
            ? new Vector2(-127, -221) : new Vector2(150,-185);
        // Visibility by boss type: normalPanel is Normal only, normalAndHome is Normal and Home,
        // normalHomeAbyss is every type but Person, normalPersonAbyss is every type but Home, and
        // the home panels are Home only.
        _normalPanel.SetActive(_bossInfoVo.BossType == EnumBossType.Normal);
        _normalAndHomePanel.SetActive(_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Home);
        _normalHomeAbyssPanelInBossDropPanle.SetActive(_bossInfoVo.BossType == EnumBossType.Normal ||
                                                       _bossInfoVo.BossType == EnumBossType.Home ||
                                                       _bossInfoVo.BossType == EnumBossType.Abyss);
        _normalPersonAbyssPanel.SetActive(_bossInfoVo.BossType == EnumBossType.Normal ||
                                          _bossInfoVo.BossType == EnumBossType.Person ||
                                          _bossInfoVo.BossType == EnumBossType.Abyss);
        _homePanelInBossDropPanel.SetActive(_bossInfoVo.BossType == EnumBossType.Home);
        _bossHomePanel.SetActive(_bossInfoVo.BossType == EnumBossType.Home);
        _personAbyssPanelInBossDropPanel.SetActive(_bossInfoVo.BossType == EnumBossType.Person || _bossInfoVo.BossType == EnumBossType.Abyss);
        _btnHelp.SetVisible(false);
        _btnHitKillInfo.SetVisible(false);
        // The add-chance red point is cleared on every refresh; UpdateNormalPersonAbyssPanel turns
        // it back on only when chances are used up and more can still be bought.
        _btnAddRewardChance.SetRedPointVisible(false, 0.3f, 0.4f);
        // The enter label defaults here; UpdateBossHomePanel and UpdateBossPersonAbyssPanel
        // overwrite it for Home and Person bosses with the VIP requirement.
        _btnEnter.SetName(LanguageManager.GetWord(1001245));
        if (_bossInfoVo.BossType == EnumBossType.Normal)
        {
            UpdateNormalPanel();
        }
        if (_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Home)
        {
            UpdateNormalAndHomePanel();
        }
        if (_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Home || _bossInfoVo.BossType == EnumBossType.Abyss)
        {
            UpdateNormalHomeAbyssPanel();
        }
        if (_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Person || _bossInfoVo.BossType == EnumBossType.Abyss)
        {
            UpdateNormalPersonAbyssPanel();
        }
        if (_bossInfoVo.BossType == EnumBossType.Home)
        {
            UpdateBossHomePanel();
        }
        else if (_bossInfoVo.BossType == EnumBossType.Person || _bossInfoVo.BossType == EnumBossType.Abyss)
        {
            UpdateBossPersonAbyssPanel();
        }
        // Reapplies the current tab last, after the per-type panels have been turned on, so the
        // tab's visibility settles the final state.
        UpdateBossShowTypeInfo();
    }

    private void UpdateNormalPanel()
    {

    }

    /// <summary>
    /// Highlights the button for _floor. For example, _floor 3 selects index 2, paints every button
    /// with one colour and then that button with another. The label shows left over total
    /// join-reward counts for the world or home boss kind.
    /// </summary>
    private void UpdateNormalAndHomePanel()
    {
        _btnFloorList.Selected(_floor - 1);
        _btnFloorList.Foreach(v=>v.SetColor(ColorUtil.ArtistColor[6]));
        _btnFloorList[_floor - 1].SetColor(ColorUtil.ArtistColor[8]);
        var shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        if (_bossInfoVo.BossType == EnumBossType.Normal)
        {
            _btnJoinInfoHelp.SetName(string.Format("图鉴奖励次数：{0}/{1}", shanhaizhiModel.worldBossLeftCount, shanhaizhiModel.worldBossTotalCount));
        }
        else if (_bossInfoVo.BossType == EnumBossType.Home)
        {
            _btnJoinInfoHelp.SetName(string.Format("图鉴奖励次数：{0}/{1}", shanhaizhiModel.homeBossLeftCount, shanhaizhiModel.homeBossTotalCount));
        }
    }

    private void UpdateNormalHomeAbyssPanel()
    {
        _btnHitKillInfo.SetVisible(true);
        // isActive means that kills give no drop. When it is set the tip text shows and the focus
        // checkbox hides; when it is clear the checkbox shows and reflects the boss's stored focus
        // flag.
        var isActive = false;
        if (_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Home)
        {
            // Normal and Home bosses count as no-drop when flagged free or when the player's level
            // is at least norewardlvl; for example, norewardlvl 100 with a level-120 player shows
            // the tip.
            isActive = _bossInfoVo.BossConfig.forfree == 1 || _bossInfoVo.BossConfig.norewardlvl <= RoleControl.SelfData._level;
            if (isActive)
            {
                _txtTip.text = _bossInfoVo.BossConfig.forfree == 1 ? LanguageManager.GetWord(320007) : "你的等级太高，击杀该首领无掉落！";
            }
        }        
        else if (_bossInfoVo.BossType == EnumBossType.Abyss)
        {
            isActive = _bossInfoVo.AbyssBossConfig.norewardlvl <= RoleControl.SelfData._level;            
        }
        _txtTip.SetActive(isActive);
        _focusCheckMark.SetVisible(!isActive);
        _focusCheckMark.IsOn = _bossInfoVo.IsFocus;
    }

    private void UpdateNormalPersonAbyssPanel()
    {
        _btnAddRewardChance.SetVisible(true);
        _btnHelp.SetVisible(true);
        // The help label is set here and set again in the per-type branches below, which decide
        // the final text.
        _btnHelp.SetName(_bossInfoVo.BossType == EnumBossType.Normal ? LanguageManager.GetWord(1000343) : LanguageManager.GetWord(1002305));
        if (_bossInfoVo.BossType == EnumBossType.Normal)
        {
            var godBookModel = ModelManager.Get<GodBookModel>();
            var godBookExtend = 0;
            // The Normal maximum adds, for each god book id listed in a constant config entry that
            // the player owns, that book's WorldBossTimeAdd. For example, a base of 5 plus owned
            // books adding 1 and 2 gives a maximum of 8.
            StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(27003).ConstList, ',')
                .Foreach(v =>
                {
                    if (godBookModel.IsGodBookAleadyGot(v))
                    {
                        godBookExtend += ConfigManager.GetConfig<ConfigHolybook>(v).WorldBossTimeAdd;
                    }
                });
            var max = _worldBossModel.BossInfoHelper.MaxRewardTimes + godBookExtend;
            _txtRewardChance.text = string.Format(LanguageManager.GetWord(1001246), _worldBossModel.BossInfoHelper.LeftRewardTimes, max);
            // The purchase hint appears only once the chances are used up and the VIP purchase cap
            // minus the times already bought is still positive.
            if (_worldBossModel.BossInfoHelper.LeftRewardTimes == 0)
            {
                var vipModel = ModelManager.Get<VIPModel>();
                var vipBuyCfg = vipModel.GetVipBuyTimesCfg((int)VipBuyTimesNew.WorldBossRewardTimes);
                var addedTimes = vipModel.GetVipPrivilegesTimesByType(vipBuyCfg.ID);
                if (vipModel.GetAcitivityMaxVipBuyTime((int)VipBuyTimesNew.WorldBossRewardTimes) - addedTimes > 0)
                {
                    _btnAddRewardChance.SetRedPointVisible(true, 0.5f, 0.4f);
                }
            }
            _btnHelp.SetName(LanguageManager.GetWord(1000343));
        }
        else if (_bossInfoVo.BossType == EnumBossType.Person)
        {
            // Person bosses use their own left and maximum counters, with no god book bonus.
            _txtRewardChance.text = string.Format(LanguageManager.GetWord(1001246), _worldBossModel.BossInfoHelper.LeftPersonRewardTimes, _worldBossModel.BossInfoHelper.MaxPersonalBossRewardTimes);
            if (_worldBossModel.BossInfoHelper.LeftPersonRewardTimes == 0)
            {
                var vipModel = ModelManager.Get<VIPModel>();
                var vipBuyCfg = ConfigManager.GetConfig<ConfigVipbuytimes>((int)VipBuyTimesNew.PersonalBossRewardTimes);
                var addedTimes = vipModel.GetVipPrivilegesTimesByType(vipBuyCfg.ID);
                var max = vipModel.GetAcitivityMaxVipBuyTime(vipBuyCfg);
                if (max - addedTimes > 0)
                {
                    _btnAddRewardChance.SetRedPointVisible(true, 0.5f, 0.4f);
                }
            }
            _btnHelp.SetName(LanguageManager.GetWord(1002305));
        }
        else if (_bossInfoVo.BossType == EnumBossType.Abyss)
        {
            // Abyss bosses show no chance counter and cannot buy more.
            _txtRewardChance.text = "";
            _btnAddRewardChance.SetVisible(false);
            _btnHelp.SetName(LanguageManager.GetWord(740001));
        }
    }

    private void UpdateBossHomePanel()
    {
        var vipLv = ModelManager.Get<VIPModel>().vipLv;
        // VipInfo[1] fills the tip and VipInfo[0] is the level named on the enter button. The tip
        // shows only for VIP 4 or above but below VipInfo[0]; for example, with VipInfo[0] at 6,
        // VIP 5 shows it and VIP 3 does not.
        _txtVipTip.text = string.Format(LanguageManager.GetWord(1002306), _bossInfoVo.VipInfo[1]);
        if (vipLv >= 4 && vipLv < _bossInfoVo.VipInfo[0])
        {
            _txtVipTip.SetActive(true);
        }
        else
        {
            _txtVipTip.SetActive(false);
        }
        _btnEnter.SetName(string.Format(LanguageManager.GetWord(1002307), _bossInfoVo.VipInfo[0]));
    }

    private void UpdateBossPersonAbyssPanel()
    {
        if (_bossInfoVo.BossType == EnumBossType.Person)
        {
            _btnEnter.SetName(string.Format(LanguageManager.GetWord(1002307), _bossInfoVo.VipInfo[0]));
        }
        // Abyss bosses show their left and maximum join-drop counts; Person bosses get a fixed
        // guaranteed-drop line.
        _txtRewardTip.text = _bossInfoVo.BossType == EnumBossType.Abyss ? string.Format("参与掉落({0}/{1})", _worldBossModel.BossInfoHelper.LeftAbyssBossRewardTimes, _worldBossModel.BossInfoHelper.MaxAbyssBossRewardTimes) : "必定掉落";
        _personAbyssPanelInBossDropPanel.SetActive(true);
        if (_bossInfoVo.BossType == EnumBossType.Abyss)
        {
            // For Abyss bosses this overrides the activation made in UpdateBossBaseInfo: the panel
            // stays visible only while the player's level is below norewardlvl.
            _personAbyssPanelInBossDropPanel.SetActive(RoleControl.SelfData._level <
                                                       _bossInfoVo.AbyssBossConfig.norewardlvl);
        }
        int rewardCount = _bossInfoVo.MustDropItemList.Count;
        // Fills the four fixed slots from MustDropItemList and hides the slots past its count.
        for (int i = 0; i < 4; ++i)
        {
            IconHelper iconHelper = _personalAbyssRewardItemList[i];
            if (i >= rewardCount)
            {
                iconHelper.SetVisible(false);
            }
            else
            {
                ConfigItemBase itemConfig = _bossInfoVo.MustDropItemList[i];
                if (itemConfig == null)
                {
                    return;
                }
                iconHelper.SetIcon(itemConfig.Icon, "");
                iconHelper.SetQuality(itemConfig.Quality);
                iconHelper.SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));
                // itemConfig is declared inside the loop, so each click handler captures its own
                // item and opens that item's tip.
                iconHelper.SetClickEvent((go) => { ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out); });
                iconHelper.SetVisible(true);
            }
        }
    }

    /// <summary>
    /// Only the enter button's red point is set here, from the model's per-type check; Home bosses
    /// never show it.
    /// </summary>
    private void UpdateRedPoint()
    {
        if (_bossInfoVo.BossType == EnumBossType.Home)
        {
            _btnEnter.SetRedPointVisible(false, 0.3f, 0.4f);
        }
        else if (_bossInfoVo.BossType == EnumBossType.Normal)
        {
            _btnEnter.SetRedPointVisible(_worldBossModel.ShouldWorldBossShowRedPoint(), 0.2f, 0.4f);
        }
        else if (_bossInfoVo.BossType == EnumBossType.Person)
        {
            _btnEnter.SetRedPointVisible(_worldBossModel.ShouldPersonBossShowRedPoint(), 0.2f, 0.4f);
        }
        else if (_bossInfoVo.BossType == EnumBossType.Abyss)
        {
            _btnEnter.SetRedPointVisible(_worldBossModel.ShouldAbyssBossShowRedPoint(), 0.2f, 0.4f);
        }
    }

    private void UpdateBossRewardItemList()
    {       
        int rewardCount = _bossInfoVo.DropItemList.Count;
        // Slot i shows DropItemList[i] when it exists and is hidden otherwise; for example, 3
        // drops show slots 0 to 2 and hide 3 to 9.
        for (int i = 0; i < _rewardItemList.Count; ++i)
        {
            IconHelper iconHelper = _rewardItemList[i];
            if (i >= rewardCount)
            {
                iconHelper.SetVisible(false);
            }
            else
            {
                ConfigItemBase itemConfig = _bossInfoVo.DropItemList[i];
                iconHelper.SetIcon(itemConfig.Icon, "");
                iconHelper.SetQuality(itemConfig.Quality);
                iconHelper.SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));
                iconHelper.SetClickEvent((go) => { ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out); });
                iconHelper.SetVisible(true);
            }
        }
    }

    /// <summary>
    /// Reuses the pooled text rows. Rows past the new count are hidden, missing rows are cloned
    /// from the "info" template, and every row in use is rewritten. For example, with 5 pooled rows
    /// and 3 attributes, rows 3 and 4 are hidden and rows 0 to 2 are refilled. The template itself
    /// is hidden at the end so it never shows as an extra row.
    /// </summary>
    private void UpdateBossAttriInfo()
    {
        var rtg = _bossBasePanel.Search<RectTransform>("infoBg");
        var textTemplate = rtg.Search("info").gameObject;
        var bossAttriInfo = _bossInfoVo.AttriInfoList;
        var transList = _txtBossAttriInfoList;
        var exsitlen = transList.Count;
        var len = bossAttriInfo.Count;
        if (exsitlen > len)
        {
            for (var i = len; i < exsitlen; ++i)
            {
                transList[i].SetActive(false);
            }
        }
        for (var i = 0; i < len; ++i)
        {
            if (i >= exsitlen)
            {
                var go = UnityEngine.Object.Instantiate(textTemplate);
                go.name = "info" + i;
                rtg.AddChild(go);
                var text = go.Search<Text>();
                transList.Add(text);
            }

            var t = transList[i];
            // Each attribute entry is a pair whose item 0 (label) and item 1 (value) are drawn in
            // two colours with rich-text tags.
            t.text = $"<color=#f8bb7b>{bossAttriInfo[i][0]}   </color><color=#67da35>{bossAttriInfo[i][1]}</color>";
            t.SetActive(true);
        }
        textTemplate.SetActive(false);
    }

    private void UpdateBossFloorInfo()
    {
	    if (_bossInfoVo.BossType == EnumBossType.Normal)
	    {
	        // Floor buttons past the type's floor count are hidden, and the rest are relabelled
	        // with floorshow from the config row of the same type and floor. For example, with
	        // MaxHomeFloor at 4, buttons 0 to 3 show floors 1 to 4.
	        var configs = ConfigManager.GetConfigs<ConfigWorldbossconfig>().Cast<ConfigWorldbossconfig>().Where(v => v.Type == (int)_bossInfoVo.BossType).ToList();
	        var max = _worldBossModel.BossInfoHelper.MaxNormalFloor;
	        _btnFloorList.Foreach((v, index) =>
	        {
	            v.SetVisible(index < max);
	            if (index < max)
	            {
	                v.SetName(configs.First(vv => vv.Floor == index + 1).floorshow);
	            }
	        });
	    }
	    else if (_bossInfoVo.BossType == EnumBossType.Home)
	    {
	        var configs = ConfigManager.GetConfigs<ConfigWorldbossconfig>().Cast<ConfigWorldbossconfig>().Where(v => v.Type == (int)_bossInfoVo.BossType).ToList();
	        var max = _worldBossModel.BossInfoHelper.MaxHomeFloor;
	        _btnFloorList.Foreach((v, index) =>
	        {
	            v.SetVisible(index < max);
	            if (index < max)
	            {
	                v.SetName(configs.First(vv => vv.Floor == index + 1).floorshow);
	            }
	        });
	    }
        
	}

    /// <summary>
    /// Full refresh: it fetches the target boss first, because every later step reads _bossInfoVo,
    /// then rebuilds the model, layout, drops, attributes, floors and red point.
    /// </summary>
    private void UpdateBossInfoPanel()
    {
        _bossInfoVo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        UpdateBossModel();
        UpdateBossBaseInfo();
        UpdateBossRewardItemList();
        UpdateBossAttriInfo();
        UpdateBossFloorInfo();
        UpdateRedPoint();
    }

    private void UpdateBossShowTypeInfo()
    {
        _btnSwitch.SetName(_bossShowType == EnumBossShowType.BaseInfo ? LanguageManager.GetWord(1001247) : LanguageManager.GetWord(1001248));
        _btnSwitch.SetNormalIcon("ui/worldboss", _bossShowType == EnumBossShowType.BaseInfo ? "sj_3" : "sj_1");
        _bossBasePanel.SetActive(_bossShowType == EnumBossShowType.BaseInfo);
        _bossDropPanel.SetActive(_bossShowType == EnumBossShowType.DropInfo);
    }

    /// <summary>
    /// The floor change goes through the event system: the new target is picked for the current
    /// boss type and floor, and OnWorldBossInfoClick triggers ListenWorldBossInfoClick, which
    /// reloads the panel for it.
    /// </summary>
    private void HandleBossFloorClick(int floor)
    {
        _floor = floor;
        _worldBossModel.TargetBossId = _worldBossModel.BossInfoHelper.GetReasonableWorldBoss(_bossInfoVo.BossType, floor);       
        EventManager.Send(EventEnum.OnWorldBossInfoClick);
    }

    private void HandleBtnSwitchClick(EnumBossShowType type)
    {
        _bossShowType = type;
        UpdateBossShowTypeInfo();
    }

    #region 事件


    private void ListenWorldBossInfoClick(object obj)
    {
        UpdateBossInfoPanel();
    }
    
    /// <summary>
    /// Boss data updates and VIP purchase responses redo only the layout and counters, not the
    /// model, drops or attributes.
    /// </summary>
    private void ListenWorlBossInfoUpdate(object obj)
    {
        UpdateBossBaseInfo();
    }

    private void ListenBuyVipPrivligeRespose(object obj)
    {
        UpdateBossBaseInfo();
    }
    
    /// <summary>
    /// Only the Person counter is redrawn here, and the enter red point is recomputed for any type.
    /// </summary>
    private void ListenPersonInfoUpdate(object obj)
    {
	    if (_bossInfoVo.BossType == EnumBossType.Person)
	    {
	        UpdateNormalPersonAbyssPanel();
	    }
        UpdateRedPoint();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// Join-reward counts matter only to the Normal and Home floor area, so other types ignore this
    /// event.
    /// </summary>
    private void ListenBossCountUpdate(object obj)
    {
	    if (_bossInfoVo.BossType == EnumBossType.Normal || _bossInfoVo.BossType == EnumBossType.Home)
        {
            UpdateNormalAndHomePanel();
        }	    
    }

    #endregion
    
    #region virtual

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossInfoClick, ListenWorldBossInfoClick);
        RegistEvent(EventEnum.OnWorldBossInfoUpdate, ListenWorlBossInfoUpdate);
        RegistEvent(EventEnum.OnBuyVipPrivligeRespose, ListenBuyVipPrivligeRespose);
        RegistEvent(EventEnum.OnWorldBossPersonInfoUpdate, ListenPersonInfoUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
        RegistEvent(EventEnum.onBossCountResponse, ListenBossCountUpdate);
    }

	protected override void OnShow()
	{
		base.OnShow();
	    var bossVo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        // _floor must be set before UpdateBossInfoPanel, because the floor highlight indexes
        // _btnFloorList with _floor - 1.
        _floor = bossVo.BossType == EnumBossType.Person || bossVo.BossType == EnumBossType.Abyss ? 0 : bossVo.BossConfig.Floor;
        _panelList.Foreach(panel =>
	    {
	        panel.OnViewShow();
	    });
        // Reapplies the remembered tab, since the field keeps its value across hides.
        HandleBtnSwitchClick(_bossShowType);
        UpdateBossInfoPanel();
        // Requests fresh join-reward counts from ShanHaiZhiModel, which supplies the figures on
        // the join-info button.
        ModelManager.Get<ShanHaiZhiModel>().MsgRequestJoinRewardCnt();
    }

    protected override void OnHide()
	{
		base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
	    // Releases the boss model while hidden; the next OnShow builds it again through
	    // UpdateBossInfoPanel.
	    ModelDispose();
	}

    public override void OnViewShow()
	{
        base.OnViewShow();
    }

	public override void OnViewHide()
    {
        base.OnViewHide();
        ModelDispose();
    }

	protected override void OnDispose()
	{
		base.OnDispose();
        // Disposes the child panels, icon helpers, buttons and checkbox created in Init, then
        // clears their lists, and finally releases the model.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _rewardItemList.ForeachDispose();
	    _rewardItemList.Clear();
        _personalAbyssRewardItemList.ForeachDispose();
        _personalAbyssRewardItemList.Clear();
	    _btnSwitch.Dispose();
	    _btnHitKillInfo.Dispose();
	    _btnEnter.Dispose();
	    _btnHelp.Dispose();
	    _btnJoinInfoHelp.Dispose();
	    _btnAddRewardChance.Dispose();
	    _focusCheckMark.Dispose();
	    _btnFloorList.ForeachDispose();
	    _btnFloorList.Clear();
        ModelDispose();
    }

    #endregion

    /// <summary>
    /// The two tab states the switch button toggles between; BaseInfo shows the model and
    /// attributes, DropInfo shows the drop panel.
    /// </summary>
    private enum EnumBossShowType
    {
        BaseInfo,
        DropInfo,
    }
}
