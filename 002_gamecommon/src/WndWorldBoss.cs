/*
 * Runs the world boss window, where two top tabs each carry up to four sub-tab buttons that switch
 * between an info panel and a drop-record panel. Three popup panels (focus tip, hit kill, buy)
 * open from events. Show or a click stores the tab pair. HandleTabClick then checks it against
 * level and open rules, picks the target boss through UpdateTargetBoss, toggles the two tab panels
 * and requests fresh data from WorldBossMsg. Most steps first call _uiTab.CheckLuaFunc with a hook
 * name: a result of 1 skips the C# body, and 2 runs it and then calls the matching follow-up hook.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using DG.Tweening;
using BRIBETEC;
using BRIBETEC.Linq;

public class WndWorldBoss : WndBase
{
    /// <summary>
    /// Holds all five panels so OnShow, OnHide and Dispose can forward to each of them.
    /// </summary>
    private List<PanelBase> _panelList;										// 页签模块列表
    /// <summary>
    /// Holds only the info panel (index 0) and the drop panel (index 1), in the order InitUI adds
    /// them; HandleTabClick picks one of them by that index.
    /// </summary>
    private List<PanelBase> _tabPanelList;									// 页签模块列表
    private WorldBossModel _worldBossModel;
    private WorldBossMsg _worldBossMsg;

    /// <summary>
    /// Starts at -1, which HandleTabClick treats as tab 0; OnHide does not reset it, so reopening
    /// without Show returns to the last tab.
    /// </summary>
    private int _curTab = -1;											// 当前页签
    private List<ButtonHelper> _btnTabs;								// 页签按钮列表
    /// <summary>
    /// -1 means no sub-tab is chosen, which makes HandleTabClick pick a default; OnHide puts it
    /// back to -1.
    /// </summary>
    private int _curSubTab = -1;										// 当前子页签
    /// <summary>
    /// Labels for the four sub-tab buttons under tab 0; index 3 is the sub-tab that shows the drop
    /// panel instead of the info panel.
    /// </summary>
    private readonly List<string> _btnNames0 = new List<string> { "世界BOSS", "BOSS之家", "个人BOSS", "掉落记录" };
    /// <summary>
    /// Labels under tab 1; with only two entries, UpdateBtnList hides buttons 2 and 3.
    /// </summary>
    private readonly List<string> _btnNames1 = new List<string> { "深渊BOSS", "掉落记录" };

    private WorldBossInfoPanel _baseInfoPanel;							// 基础模块
    private WorldBossDropPanel _dropPanel;                              // 掉落记录模块
    private WorldBossFocusTipPanel _focusTipPanel;						// 关注提示模块
    private WorldBossHitKillPanel _hitKillPanel;					    // 人工击杀模块
    private WorldBossBuyPanel _buyPanel;							    // 购买模块
    private List<ButtonHelper> _btnList;								// 按钮列表
    
    // 初始化
    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _tabPanelList = new List<PanelBase>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();

        wndType = WndType.NeedBg;
    }

    // 构建界面
    protected override void InitUI()
    {
        base.InitUI();
        
        InitTabButtons();
        InitBasePanel();

        InitBaseInfoPanel();
        InitDropPanel();
        InitFocusTipPanel();
        InitHitKillPanel();
        InitBuyPanel();
    }

    // 选项卡按钮
    private void InitTabButtons()
    {
        _btnTabs = new List<ButtonHelper>();
        // Two top tabs are found as tabLayout/btn1 and btn2; each click passes sub-tab -1 so
        // HandleTabClick picks the default sub-tab.
        for (int i = 0; i < 2; i++)
        {
            ButtonHelper btnTab = new ButtonHelper(_go.Search("tabLayout/btn" + (i + 1)));
            btnTab.SetNameSize(26);
            btnTab.SetColor("FFF7D6FF", "8C3A48FF", "FCF8DFFF", "F57E60FF");
            // Copies the loop variable so that each click closure keeps its own tab index.
            int index = i;
            btnTab.SetClickEvent(() => HandleTabClick(index, -1));
            _btnTabs.Add(btnTab);
            _uiTab.AddTab(btnTab);
        }
    }

    private void InitBasePanel()
    {
        _go.RaycastEnabled("CommonWnd", "mask");
        GameObject closeButtonGo = _go.SearchIncludeChildren("CommonCloseBtn");
        closeButtonGo.RaycastEnabled(new System.String[0]);
        // The close button only clears IsVisible, so the window is hidden rather than disposed.
        closeButtonGo.SetClickFunc(go => IsVisible = false);

        GameObject btnListGo = _go.Search("btnList");
        _btnList = new List<ButtonHelper>(4);
        // Sets up four sub-tab buttons, btn0 to btn3. A click on the sub-tab already selected is
        // ignored; any other click reapplies the current top tab with the new sub-tab.
        for (var i = 0; i < 4; i++)
        {
            var index = i;
            var btn = new ButtonHelper(btnListGo.Search("btn" + index));
            btn.SetClickEvent(() =>
                              {
                                  if (index != _curSubTab)
                                  {
                                      HandleTabClick(_curTab, index);
                                  }
                              });
            _btnList.Add(btn);
            _subUiTab.AddTab(btn);
        }
    }
    
    private void InitBaseInfoPanel()
    {
        var go = _go.Search("bossInfoPanel");

        _baseInfoPanel = new WorldBossInfoPanel(go);
        _panelList.Add(_baseInfoPanel);
        _tabPanelList.Add(_baseInfoPanel);
    }

    private void InitDropPanel()
    {
        GameObject go = _go.Search("bossDropPanel");

        _dropPanel = new WorldBossDropPanel(go);
        _panelList.Add(_dropPanel);
        _tabPanelList.Add(_dropPanel);
    }

    private void InitFocusTipPanel()
    {
        var go = _go.Search("focusTipPanel");

        _focusTipPanel = new WorldBossFocusTipPanel(go);
        _panelList.Add(_focusTipPanel);
    }

    private void InitHitKillPanel()
    {
        var go = _go.Search("hitKillPanel");

        _hitKillPanel = new WorldBossHitKillPanel(go);
        _panelList.Add(_hitKillPanel);
    }
    
    private void InitBuyPanel()
    {
        var go = _go.Search("buyPanel");

        _buyPanel = new WorldBossBuyPanel(go);
        _panelList.Add(_buyPanel);
    }

    private void UpdateBtnList()
    {
        var ret = _uiTab.CheckLuaFunc("UpdateBtnList_0");
        if (ret == 1)
        {
            return;
        }
        
        // Buttons beyond the label list for the current tab are hidden. Tab 0 shows all four
        // buttons, and tab 1 shows only buttons 0 and 1.
        switch (_curTab)
        {
            case 0:
                _btnList.Foreach((v, index) =>
                                 {
                                     v.SetVisible(index < _btnNames0.Count);
                                     if (index < _btnNames0.Count)
                                     {
                                         v.SetName(_btnNames0[index]);
                                     }
                                 });
                break;
            case 1:
                _btnList.Foreach((v, index) =>
                                 {
                                     v.SetVisible(index < _btnNames1.Count);
                                     if (index < _btnNames1.Count)
                                     {
                                         v.SetName(_btnNames1[index]);
                                     }
                                 });
                break;
        }

        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("UpdateBtnList_1");
        }
    }

    private void UpdateRedPoint()
    {
        var ret = _uiTab.CheckLuaFunc("UpdateRedPoint_0");
        if (ret == 1)
        {
            return;
        }
        
        // Tab 0 sets red points for world boss (button 0) and personal boss (button 2) from the
        // model. Tab 1 clears button 0, and button 2 is hidden there.
        switch (_curTab)
        {
            case 0:
                _btnList[0].SetRedPointVisible(_worldBossModel.ShouldWorldBossShowRedPoint(), 0.2f, 0.4f);
                _btnList[2].SetRedPointVisible(_worldBossModel.ShouldPersonBossShowRedPoint(), 0.2f, 0.4f);
                break;
            case 1:
                _btnList[0].SetRedPointVisible(false, 0.2f, 0.4f);
                break;
        }

        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("UpdateRedPoint_1");
        }
    }

    private void UpdateTargetBoss()
    {
        var ret = _uiTab.CheckLuaFunc("UpdateTargetBoss_0");
        if (ret == 1)
        {
            return;
        }
        
        // While _curTab is still -1, neither branch runs and TargetBossId keeps its previous
        // value.
        if (_curTab == 0)
        {
            // 世界BOSS
            var floor = 1;
            List<WorldBossInfoVo> tmpLst;
            // Floor becomes the highest floor among normal bosses whose playerlvllimit the role
            // level meets. For example, at role level 60, bosses on floor 1 (limit 1) and floor 2
            // (limit 50) give floor 2.
            if (_curSubTab == 0)
            {
                var roleLevel = RoleControl.SelfData._level;
                tmpLst = _worldBossModel.BossInfoHelper.BossInfoList
                    .Where(v => v.BossType == EnumBossType.Normal && roleLevel >= v.BossConfig.playerlvllimit)
                    .OrderBy(v => v.Id)
                    .ToList();
                
                floor = tmpLst.Max(v => v.BossConfig.Floor);
            }
            // BOSS之家
            else if (_curSubTab == 1)
            {
                var level = ModelManager.Get<VIPModel>().vipLv;
                
                tmpLst = _worldBossModel.BossInfoHelper.BossInfoList
                    .Where(v => v.BossType == EnumBossType.Home)
                    .OrderBy(v => v.Id)
                    .ToList();

                floor = 1;
                // Floor stays 1 unless the VIP level reaches some home boss's first VipInfo entry.
                // If it does, the boss whose entry equals the VIP level gives the floor, and
                // otherwise the last boss by Id does. For example, VIP 6 with entries 4 and 5
                // matches neither, so the last boss's floor is used.
                if (tmpLst.Any(v => level >= v.VipInfo[0]))
                {
                    var tmp = tmpLst.FirstOrDefault(v => v.VipInfo[0] == level);
                    floor = tmp == null ? tmpLst.Last().BossConfig.Floor : tmp.BossConfig.Floor;
                }
            }

            // 个人BOSS
            if (_curSubTab == 2 && _worldBossModel.LastPersonBossId > 0)
            {
                _worldBossModel.TargetBossId = _worldBossModel.LastPersonBossId;
            }
            else
            {
                _worldBossModel.TargetBossId = _worldBossModel.BossInfoHelper.GetReasonableWorldBoss((EnumBossType)_curSubTab, floor);
            }
        }
        // 深渊BOSS
        else if (_curTab == 1)
        {
            // The abyss tab always asks for floor 1.
            _worldBossModel.TargetBossId = _worldBossModel.BossInfoHelper.GetReasonableWorldBoss(EnumBossType.Abyss, 1);
        }

        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("UpdateTargetBoss_1");
        }
    }
    
    private void HandleTabClick(int tab, int index)
    {
        // The hook argument is "tab-index", e.g. "0--1" for a top-tab click.
        var ret = _uiTab.CheckLuaFunc("HandleBtnClick_0", string.Format("{0}-{1}", tab, index));
        if (ret == 1)
        {
            return;
        }

        _curTab = tab < 0 ? 0 : tab;
        // 深渊BOSS需要达到等级解锁
        var vipLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(680002).ConstValue;
        if (_curTab == 1 && RoleControl.SelfData._level < vipLevel)
        {
            _curTab = 0;
            index = 0;
            QuickTips.ShowMsg(string.Format("{0}级开启", vipLevel));
        }

        if (_curTab == 0)
        {
            // The default sub-tab is 1 only when the VIP level is at least 4, the home is open and
            // LeftRewardTimes is 0. For example, VIP 5 with 2 rewards left opens sub-tab 0.
            if (index == -1)
            {
                // BOSS之家
                index = ModelManager.Get<VIPModel>().vipLv >= 4 && _worldBossModel.BossInfoHelper.IsBossHomeOpend && _worldBossModel.BossInfoHelper.LeftRewardTimes == 0 ? 1 : 0;
            }

            // 检查是否可以打开
            if (index == 1)
            {
                if (!_worldBossModel.BossInfoHelper.IsBossHomeOpend)
                {
                    QuickTips.ShowMsg(string.Format("{0}级开启", _worldBossModel.BossInfoHelper.BossHomeOpenedLv));
                    index = 0;
                }
            }
            else if (index == 2)
            {
                if (!_worldBossModel.BossInfoHelper.IsPersonalBossOpend)
                {
                    QuickTips.ShowMsg(string.Format("{0}级开启", _worldBossModel.BossInfoHelper.PersonalBossOpenedLv));
                    index = 0;
                }
            }
            
            _curSubTab = index;
            
            // 根据子页签来决定默认关注的BOSS
            if (index < 3)
            {
                UpdateTargetBoss();
                _tabPanelList.Visibled(-1);
            }
            // 世界BOSS、BOSS之家、个人BOSS
            _tabPanelList.Visibled(index < 3 ? 0 : 1);
            _btnList.Selected(index);

            // Personal boss data is requested again each time that sub-tab is entered.
            if (index == 2)
            {
                _worldBossMsg.ReqPersonBossInfo();
            }
        }
        else if (_curTab == 1)
        {
            // Tab 1 defaults to sub-tab 0, which requests abyss boss info and shows panel 0;
            // sub-tab 1 shows the drop panel.
            if (index == -1)
            {
                index = 0;
            }
            _curSubTab = index;
            
            if (index < 1)
            {
                UpdateTargetBoss();
                _tabPanelList.Visibled(-1);
            }
            _tabPanelList.Visibled(index < 1 ? 0 : 1);
            _btnList.Selected(index);

            if (index == 0)
            {
                _worldBossMsg.ReqAbyssBossInfo();   //获取深渊BOSS信息
            }
        }
        
        // Follow-up hooks get the original tab but the possibly adjusted index, so a level
        // fallback from tab 1 reports "1-0". If HandleBtnClick_1 returns 1, labels, selection and
        // red points are not refreshed.
        if (ret == 2)
        {
            ret = _uiTab.CheckLuaFunc("HandleBtnClick_1", string.Format("{0}-{1}", tab, index));
            if (ret == 1)
            {
                return;
            }
        }
        
        // Runs only after _curTab is final, because labels and red points depend on it.
        UpdateBtnList();
        _btnTabs.Selected(_curTab);
        _btnList.Selected(_curSubTab);
        UpdateRedPoint();
        
        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("HandleBtnClick_2", string.Format("{0}-{1}", tab, index));
        }
    }

    #region EVENTS

    private void ListenWorldBossHitKillClick(object obj)
    {
        _hitKillPanel.SetVisible(true);
    }
    
    private void ListenWorldBossFocusClick(object obj)
    {
        // The tip opens only when the current target boss is focused and FocusNotice is on.
        var boss = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        
        if (boss.IsFocus && _worldBossModel.FocusNotice)
        {
            _focusTipPanel.SetVisible(true);
        }
    }
    
    private void ListenWorldBossChanceAddClick(object obj)
    {
        _buyPanel.SetVisible(true);
    }

    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }
    
    /// <summary>
    /// Bag, boss info, personal boss info and VIP changes only refresh red points.
    /// </summary>
    private void ListenBagUpdate(object obj)
    {
        UpdateRedPoint();
    }
    
    private void ListenWorldBossInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }
    
    private void ListenWorldBossPersonInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }

    private void ListenVipInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }
    
    #endregion EVENTS

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossHitKillClick, ListenWorldBossHitKillClick);
        RegistEvent(EventEnum.OnWorldBossFocusClick, ListenWorldBossFocusClick);
        RegistEvent(EventEnum.OnWorldBossRewardChanceAddClick, ListenWorldBossChanceAddClick);
        RegistEvent(EventEnum.OnWorldBossInfoUpdate, ListenWorldBossInfoUpdate);
        RegistEvent(EventEnum.OnWorldBossPersonInfoUpdate, ListenWorldBossPersonInfoUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
        RegistEvent(EventEnum.OnVipInfoUpdate, ListenVipInfoUpdate);
    }

    /// <summary>
    /// Stores the requested pair before making the window visible, because OnShow reads _curTab and
    /// _curSubTab. A hook result of 1 leaves the window unchanged.
    /// </summary>
    public void Show(int tab, int subTab)
    {
        var ret = _uiTab.CheckLuaFunc("Show_0", string.Format("{0}-{1}", tab, subTab));
        if (ret == 1)
        {
            return;
        }
        
        _curTab = tab;
        _curSubTab = subTab;

        IsVisible = true;
        
        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("Show_1", string.Format("{0}-{1}", tab, subTab));
        }
    }
    
    protected override void OnShow()
    {
        base.OnShow();

        // Runs before HandleTabClick, using the pair from Show or from the last visit.
        // HandleTabClick may compute the target again for sub-tabs below 3.
        UpdateTargetBoss();
        
        _panelList.Foreach(panel => panel.OnViewShow());
        HandleTabClick(_curTab, _curSubTab);
        _worldBossMsg.ReqWorlBossInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());

        // The next opening without Show then picks the default sub-tab again, while _curTab is
        // kept.
        _curSubTab = -1;
    }

    public override void Dispose()
    {
        base.Dispose();

        // Only cleared, because these panels are also in _panelList, which disposes each of them
        // once.
        _tabPanelList.Clear();
        _panelList.ForeachDispose();
        _panelList.Clear();
        
        _btnList.ForeachDispose();
        _btnList.Clear();
    }
}
