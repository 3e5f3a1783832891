/*
 * Runs the role window, which has five tabs: role view, ability state, veins, fashion and
 * transfer, each shown through its own helper object. Init does one-time setup and InitUI builds
 * the panels and the tab buttons. OnShow registers the red-dot events, refreshes the role panels
 * and opens the tab stored in _tabIndex if that tab is unlocked. A tab click passes through a Lua
 * hook and the unlock rules before HandleTabChange swaps the visible panel. OnHide removes the
 * events added on show and resets the tab to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndRole : WndBase 
{
    /// <summary>
    /// Filled asynchronously by LoadFightValueNumberImage, one entry per load callback, so it is
    /// complete only after all ten callbacks have run.
    /// </summary>
    public List<Sprite> fightValueNumberSprites = new List<Sprite>();
    /// <summary>
    /// Indexed by tab, 0 to 4; the same index selects the title in _titleUrlList and the branch in
    /// HandleTabChange.
    /// </summary>
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper> ();
    private Button _closeBtn;
    private GameObject _leftGo, _rightGo;
    private GameObject _abilityStateGo;//境界系统
    private GameObject _fashionPanelGo;
    private FashionAttriPanel _fashionAttriPanel;
    private TransferView _transferView;

    /// <summary>
    /// Tab index to that tab's red-dot object, filled in InitUI. The handlers read keys 0, 1, 2 and
    /// 4 directly, so they need InitUI to have run first.
    /// </summary>
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();

    private WndRoleLeft _wndRoleLeft;
    private WndRoleRight _wndRoleRight;
    private WndRoleAbilityState _wndRoleAbilityState;
    private WndVeins _wndVeins;     // 经脉面板

    private bool _isOpenOtherRoleInfoWnd = false;

    private Image _titleImg;
    /// <summary>
    /// Title sprite names in tab order, looked up in the "ui/arttitle" bundle that Init adds to
    /// DependentList.
    /// </summary>
    private List<string> _titleUrlList;
    private FashionModel _fashionModel;
    private GameObject _fengxian;
    /// <summary>
    /// Current tab. Show sets it before the window appears, a click on the same index is ignored,
    /// and OnHide resets it to 0.
    /// </summary>
    private int _tabIndex;
	private const string Atlas_Big = "ui/common";
    /// <summary>
    /// One-time setup. The player-click listener registered here is not part of
    /// AddEvent/RemoveEvent, so it stays registered across hide and show. The atlas reference added
    /// here is released in Dispose.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        RegistEvent();
        ResourceManager.AddRef(Atlas_Big, false);
        _fashionModel = ModelManager.Get<FashionModel>();
        LoadFightValueNumberImage();
        // HandleTabChange reads title sprites from this bundle synchronously with GetAsset.
        DependentList.Add("ui/arttitle");
    }

    private void RegistEvent()
    {
        EventManager.Regist( EventEnum.OnPlayerClick,OnPlayerClick);
    }

    /// <summary>
    /// Requests the digit sprites "0" to "9" from "ui/mainui". Each callback appends its sprite, so
    /// the list order follows the order in which the callbacks run.
    /// </summary>
    private void LoadFightValueNumberImage()
    {
        for (int i = 0; i <= 9; i++)
        {
            string imageName = i.ToString();
            ResourceManager.LoadAsset("ui/mainui", (o, p) =>
               {
                   var tempSprite = o as Sprite;
                   fightValueNumberSprites.Add(tempSprite);
               }, imageName);
        }
    }

    /// <summary>
    /// Creates the panel wrappers first, then the tab buttons and red dots, and hooks the close
    /// button last.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        this.Model.InitData();
        _closeBtn = this.GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _leftGo = GetGameObject("left");
        _rightGo = GetGameObject("right");
        _abilityStateGo = GetGameObject("abilityState");//境界系统

        _wndRoleLeft = new WndRoleLeft(_leftGo);
        _wndRoleRight = new WndRoleRight(_rightGo);
        _wndRoleAbilityState = new WndRoleAbilityState(_abilityStateGo);

        _titleImg = this.GetComponent<Image>("CommonWnd/TitleImg");
        _titleUrlList = new List<string>()
        {
            "juese","jingjie","mailuo","shizhuangranse","zhuanzhi"
        };

        _fashionPanelGo = GetGameObject("fashionPanel");
        GameObject clothGo = GetGameObject("fashionPanel/cloth");
        GameObject attriTipsGo = GetGameObject("fashionPanel/attriTips");
        _fashionAttriPanel = new FashionAttriPanel(attriTipsGo);
        _fashionAttriPanel.Hide();
        _fengxian = GetGameObject("CommonWnd/bg/fenggexian");

        GameObject veinsPanelGo = GetGameObject("veinsPanel");
        _wndVeins = new WndVeins(veinsPanelGo);
        _transferView = new TransferView(GetGameObject("goTransfer"));

        // The transfer view starts inactive; only tab 4 in HandleTabChange turns it on.
        _transferView.isActive = false;

        // Five labels. This count drives the loop below and must match the tab1 to tab5 children,
        // _titleUrlList and the cases in HandleTabChange.
        List<string> tabNameList = new List<string>() { LanguageManager.GetWord(1001829), LanguageManager.GetWord(1001830)
                                                        , LanguageManager.GetWord(1001831), LanguageManager.GetWord(1001832), LanguageManager.GetWord(1001833) };
        for (int i = 0; i < tabNameList.Count; i++)
        {
            // Child objects are numbered from 1 (tab1 to tab5), while the list index starts at 0.
            BRIBETEC.UI.ButtonHelper tempBtn = new BRIBETEC.UI.ButtonHelper(UGUITools.Find(_go, string.Format("tabBtns/tab{0}", i + 1)));
            _tabBtns.Add(tempBtn);
            _uiTab.AddTab(tempBtn);
            tempBtn.SetName(tabNameList[i]);            
            // The lambda captures this per-iteration copy. A C# for-loop variable is shared by
            // every iteration, so capturing i directly would make every click see 5.
            int index = i;
            tempBtn.SetClickEvent(() =>
            {
                if (_tabIndex != index)
                {
                    HandleClickTab(index);
                }
            });
            // Each tab's red dot starts hidden and is stored under the same index as its button.
            GameObject tempTip = GetGameObject(string.Format("tabBtns/tab{0}/tip", i + 1));
            Util.SetActiveExt(tempTip, false);
            _tabRedDotDic.Add(i, tempTip);
        }

        InitEvent();
    }

    /// <summary>
    /// 角色面板页签的等级限制
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private int GetTabLevelLimit(int index)
    {
        // Tabs 0 to 3 have limit 0, and only tab 4 takes TransferModel.GetTransferOpenLv().
        // Example: with an open level of 60, a level-59 player fails the check for tab 4.
        int levelLimit = 0;
        switch (index)
        {
            case 0:
            case 1:
            case 2:
                break;
            case 3:
                break;
            case 4:
                levelLimit = TransferModel.GetTransferOpenLv();
                break;
        }
        return levelLimit;
    }

    /// <summary>
    /// 是否开启
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private bool IsOpen(int index)
    {
        // Passing the level check is required first. For tab 2 the result is then replaced by
        // whether the career transfer task from ConstConfig entry 7051 is finished.
        bool isOpen = false;
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
        {
            isOpen = true;
            if (index == 2)
            {
                int transferTaskId = (int)ConfigManager.GetConfig<ConfigConstconfig>(7051).ConstValue;
                isOpen = ModelManager.Get<TransferModel>().IsCareerTransferFinish(transferTaskId);
            }
        }
        return isOpen;
    }

    /// <summary>
    /// 打开提示
    /// </summary>
    /// <param name="index"></param>
    private void ShowOpenTip(int index)
    {
        // Tab 2 shows word 1605 with the transfer task id. Every other index, including unknown
        // ones through default, shows word 1000263 with the level limit.
        int levelLimit;
        switch (index)
        {
            case 0:
                levelLimit = GetTabLevelLimit(index);
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
                break;
            case 1:
                levelLimit = GetTabLevelLimit(index);
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
                break;
            case 2 :
                int transferTaskId = (int)ConfigManager.GetConfig<ConfigConstconfig>(7051).ConstValue;
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1605), transferTaskId));
                break;
            case 3:
                levelLimit = GetTabLevelLimit(index);
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
                break;
            case 4:
            default:
                levelLimit = GetTabLevelLimit(index);
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
                break;
        }
    }

    private void HandleClickTab(int index)
    {
        // A hook result of 1 stops here. Any other result lets the C# handling run, and a result
        // of 2 calls the hook once more afterwards.
        int luaRst = _uiTab.CheckLuaFunc("HandleClickTab", index.ToString(), null);
        if (luaRst == 1)
        {
            return;
        }

        if (IsOpen(index))
        {            
            HandleTabChange(index);
        }
        else
        {
            ShowOpenTip(index);
        }

        if (luaRst == 2)
        {
            luaRst = _uiTab.CheckLuaFunc("HandleClickTab", index.ToString(), null);
        }
    }

    /// <summary>
    /// Updates the selection state of all buttons, the title and the divider. Each branch then sets
    /// all five panels, so only the chosen tab's panel stays shown whichever tab was open before.
    /// </summary>
    private void HandleTabChange(int index)
    {
        _tabIndex = index;
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            if (_tabIndex == i)
            {
                _tabBtns[i].Selected();
            }
            else
            {
                _tabBtns[i].UnSelected();
            }
        }

        // _tabIndex must be 0 to 4 here; the List indexer throws for anything else.
        var titleSprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[_tabIndex]) as Sprite;
        _titleImg.sprite = titleSprite;

        // The divider shows only on tabs 0 and 1.
        _fengxian.SetActive(_tabIndex == 0 || _tabIndex == 1);
        if (_tabIndex == 0)
        {
            // Tab 0 is the only tab that uses both the left panel and the right panel's
            // attributes, and it refreshes the attributes each time it is shown.
            _wndRoleRight.SetAttriVisible(true);
            _wndRoleLeft.Active = true;
            _wndRoleRight.UpdateAttriView();
            _wndRoleAbilityState.Active = false;
            FashionPanelGo.SetActive(false);
            _wndVeins.Hide();
            _transferView.isActive = false;
        }
        else if (_tabIndex == 1)// 境界系统
        {
            _wndRoleAbilityState.Active = true;
            _wndRoleLeft.Active = false;
            _wndRoleRight.SetAttriVisible(false);
            FashionPanelGo.SetActive(false);
            _wndVeins.Hide();
            _transferView.isActive = false;
        }
        else if (_tabIndex == 2)
        {
            _wndVeins.Show();
            _wndRoleLeft.Active = false;
            _wndRoleRight.SetAttriVisible(false);
            _wndRoleAbilityState.Active = false;
            FashionPanelGo.SetActive(false);
            _transferView.isActive = false;
        }
        else if (_tabIndex == 3)
        {
            FashionPanelGo.SetActive(true);
            _wndRoleLeft.Active = false;
            _wndRoleRight.SetAttriVisible(false);
            _wndRoleAbilityState.Active = false;
            _wndVeins.Hide();
            _transferView.isActive = false;
        }
        else if (_tabIndex == 4)
        {
            _transferView.isActive = true;

            _wndRoleLeft.Active = false;
            _wndRoleRight.SetAttriVisible(false);
            _wndRoleAbilityState.Active = false;
            _wndVeins.Hide();
            FashionPanelGo.SetActive(false);
        }
    }

    /// <summary>
    /// Stores the tab before making the window visible. OnShow opens whatever tab _tabIndex holds,
    /// or shows a tip and hides again if that tab is locked.
    /// </summary>
    public void Show(int index)
    {
        _tabIndex = index;
        IsVisible = true;
    }

    public void ShowTips(string content)
    {
        // Writes into the fashion attribute panel, which InitUI left hidden.
        _fashionAttriPanel.Show(content);
    }

    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
    }

    public WndRoleLeft roleLeft
    {
        get { return _wndRoleLeft; }
    }
    /// <summary>
    /// Undoes AddEvent and resets per-show state. Because _tabIndex goes back to 0, the next show
    /// opens the first tab unless Show(index) sets another.
    /// </summary>
    protected override void OnHide()
    {
        RemoveEvent();
        _wndRoleRight.OnHide();
        base.OnHide();
        _isOpenOtherRoleInfoWnd = false;
        _wndRoleLeft.Dispose();
        _wndRoleAbilityState.HideBreakEffect();
        _transferView.isActive = false;
        _tabIndex = 0;
    }

    private RoleModel Model
    {
        // Fetched from ModelManager on every access rather than stored.
        get { return ModelManager.Get<RoleModel>(); }
    }

    public bool IsOpenOtherRoleInfoWnd
    {
        set { this._isOpenOtherRoleInfoWnd = value; }
        get { return this._isOpenOtherRoleInfoWnd; }
    }

    private void CloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndRole>();
    }

    private void OnPlayerClick(object data)
    {
        // In a battle scene the header opens only when the player is in an InterServiceBoss battle
        // scene outside peace mode, or in a world boss or nation war battle scene. Outside battle
        // scenes the click always gets through.
        if (SceneControl.IsInBattleScene)
        {
            if (!ModelManager.Get<InterServiceBossModel>().IsInInterServiceBossBattleScene()
                || RoleControl.MainRole.GetFightMode() == AttackStateModel.PeaceMode)
            {
                if (!ModelManager.Get<WorldBossModel>().IsInWorldBossBattleScene() && !ModelManager.Get<NationWarModel>().IsInNationWarBattleScene())
                    return;
            }
        }
        // Only clicks whose data is a RolePlayerBase open the header, which receives that player's
        // sync data.
        if (data is RolePlayerBase)
        {
            UIManager.Instance.GetWndIntance<WndSceneHeader>().Show((data as RolePlayerBase).RoleBaseData.SyncData);
        }
    }

    /// <summary>
    /// The default argument lets OnShow call this directly and the event system call it with its
    /// payload. It drives tab 1's red dot.
    /// </summary>
    private void HandleAbilityTip(object obj=null)
    {
        bool isShowTip = ModelManager.Get<AbilityStateModel>().IsCanUpgradeAbility();
        Util.SetActiveExt(_tabRedDotDic[1], isShowTip);
    }

    private void OnTaskItemInfoAdd(object obj)
    {
        // The event payload must be a boxed int, because any other type throws on this cast.
        int taskId = (int)obj;
        // Only career transfer tasks refresh the transfer tab's tip.
        if (TaskConst.IsCareerTransferTask(taskId))
        {
            OnCareerTransferTipUpdate(null);
        }
    }

    private void OnCareerTransferTipUpdate(object obj)
    {
        bool isShowTip = ModelManager.Get<TransferModel>().IsCareerTransferCanDo();
        Util.SetActiveExt(_tabRedDotDic[4], isShowTip);
        // Refreshes the transfer view's own button tip as well as the tab's red dot.
        _transferView.ShowTransferBtnTip();
    }

    private void OnFashionDataUpdate(object obj)
    {
        // Updates are ignored while the window is hidden or not built, because OnShow calls this
        // directly to catch up.
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        if (_fashionModel.FashionNeedShowRedPoint())
        {
            Util.SetActiveExt(_tabRedDotDic[0], true);
        }
        else
        {
            Util.SetActiveExt(_tabRedDotDic[0], false);
        }
    }

    private void OnVeinsRedDot(object obj = null)
    {
        bool isShowTip = ModelManager.Get<VeinsModel>().IsCanUpdate();
        Util.SetActiveExt(_tabRedDotDic[2], isShowTip);
    }

    /// <summary>
    /// Called from OnShow. Every registration here has a matching UnRegist in RemoveEvent, called
    /// from OnHide, and bagUpdate alone feeds three handlers.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.Rename, OnRename);
        EventManager.Regist(EventEnum.OnReceiveNewTowerDemonInfo, HandleAbilityTip);
        EventManager.Regist(EventEnum.bagUpdate, HandleAbilityTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, HandleAbilityTip);
        EventManager.Regist(EventEnum.onAbilityStateChange, HandleAbilityTip);
        EventManager.Regist(EventEnum.bagUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onRoleHeadBgFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onChatBubbleFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onHeadIconFashionDataUpdate, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnCareerTransferTipUpdate);
        EventManager.Regist(EventEnum.OnCareerTransferTipUpdate, OnCareerTransferTipUpdate);
        EventManager.Regist(EventEnum.OnVeinsUpdate, OnVeinsRedDot);
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnTaskItemInfoAdd);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.Rename, OnRename);
        EventManager.UnRegist(EventEnum.OnReceiveNewTowerDemonInfo, HandleAbilityTip);
        EventManager.UnRegist(EventEnum.bagUpdate, HandleAbilityTip);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, HandleAbilityTip);
        EventManager.UnRegist(EventEnum.onAbilityStateChange, HandleAbilityTip);
        EventManager.UnRegist(EventEnum.bagUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onWeaponFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onWingFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onRoleHeadBgFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onChatBubbleFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onHeadIconFashionDataUpdate, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnCareerTransferTipUpdate);
        EventManager.UnRegist(EventEnum.OnCareerTransferTipUpdate, OnCareerTransferTipUpdate);
        EventManager.UnRegist(EventEnum.OnVeinsUpdate, OnVeinsRedDot);
        EventManager.UnRegist(EventEnum.OnTaskItemInfoAdd, OnTaskItemInfoAdd);
    }

    protected override void OnShow()
    {
        // Events are added and the role panels refreshed before the tab check, so they are in
        // place even when the window closes straight away below.
        base.OnShow();

        AddEvent();

        _wndRoleLeft.Reupdate();        
        _wndRoleRight.UpdateView();

        // A locked stored tab shows its tip, hides the window and returns before any red dot is
        // updated.
        if (IsOpen(_tabIndex))
        {
            HandleTabChange(_tabIndex);
        }
        else
        {
            ShowOpenTip(_tabIndex);
            IsVisible = false;
            return;
        }
        HandleAbilityTip();
        OnFashionDataUpdate(null);        
        OnVeinsRedDot();

        // Sets tab 4's dot directly, so unlike OnCareerTransferTipUpdate it does not touch the
        // transfer view's button tip.
        Util.SetActiveExt(_tabRedDotDic[4], ModelManager.Get<TransferModel>().IsCareerTransferCanDo());
    }

    public GameObject FashionPanelGo
    {
        get { return _fashionPanelGo; }
    }

    /// <summary>
    /// Releases the "ui/common" reference taken in Init (the same path as Atlas_Big), disposes each
    /// tab button and empties both tab collections.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        ResourceManager.RemoveRef("ui/common", true);
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
        _tabRedDotDic.Clear();
    }

    /// <summary>
    /// The left panel is checked for null because it exists only after InitUI.
    /// </summary>
    private void OnRename(object obj)
    {
        if (_wndRoleLeft != null)
        {
            _wndRoleLeft.UpdateView();
        }
    }
}
