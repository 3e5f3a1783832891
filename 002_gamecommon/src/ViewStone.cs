/*
 * Hosts the stone tabs. InitView finds three panels and wraps each one in its view class, building
 * a tab button and a red dot with the same index. Clicking a different tab checks the level limit
 * from GetTabLevelLimit, then either shows a tip or calls HandleTabChange, which runs the Lua
 * hooks and activates the matching panel. OnShow registers the refresh handlers and opens
 * _subIndex without a level check; OnHide removes the handlers and deactivates all panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;


public class ViewStone : EquipSubView
{
    private GameObject _inlayPanel;
    private GameObject _refinePanel;
    private GameObject _tattooPanel;
    private int _tabIndex;
    private EquipModel _equipModel;

    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();

    public ViewStone(GameObject go)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _inlayPanel = UGUITools.Find(_gameObject, "stoneInlayPanel");
        Util.SetActiveExt(_inlayPanel, false);
        _refinePanel = UGUITools.Find(_gameObject, "stoneRefinePanel");
        Util.SetActiveExt(_refinePanel, false);
        _tattooPanel = UGUITools.Find(_gameObject, "stoneTattooPanel");
        Util.SetActiveExt(_tattooPanel, false);

        // The list order inlay, refine, tattoo defines the tab index used by the buttons, the red
        // dots and HandleTabChange.
        _subViewList = new List<EquipSubView>();
        StoneInlayPanel inlayView = new StoneInlayPanel(null);
        inlayView.gameObject = _inlayPanel;
        _subViewList.Add(inlayView);
        StoneRefinePanel refineView = new StoneRefinePanel(null);
        refineView.gameObject = _refinePanel;
        _subViewList.Add(refineView);
        StoneTattooPanel tattooView = new StoneTattooPanel(null);
        tattooView.gameObject = _tattooPanel;
        _subViewList.Add(tattooView);

        string[] tabNames = { LanguageManager.GetWord(1000695), LanguageManager.GetWord(1000696), "仙玉镶嵌" };
        for (int i = 0; i < tabNames.Length; i++)
        {
            // Copies the loop variable so each click handler keeps its own tab index instead of
            // sharing the final value of i.
            int index = i;
            var tabGo = GetGameObject("toggles/btn" + i);
            var tabBtn = new BRIBETEC.UI.ButtonHelper(tabGo);
            tabBtn.SetName(tabNames[i]);
            tabBtn.SetClickEvent(delegate()
            {
                if (this._tabIndex != index)
                {
                    int levelLimit = GetTabLevelLimit(index);
                    // The level test lives only in this click handler, so OnShow's direct
                    // HandleTabChange call is not gated by it.
                    if (levelLimit > RoleControl.SelfData._level)
                    {
                        string format = LanguageManager.GetWord(1000263);
                        QuickTips.ShowMsg(string.Format(format, levelLimit));
                        return;
                    }
                    HandleTabChange(index);
                }
            });
            _tabBtns.Add(tabBtn);
            this._uiTab.AddTab(tabBtn);
            var tipGo = GetGameObject("toggles/btn" + i + "/tip");
            Util.SetActiveExt(tipGo, false);
            _tabRedDotDic.Add(i, tipGo);
        }
        _equipModel = ModelManager.Get<EquipModel>();
    }

    private int GetTabLevelLimit(int tabIndex)
    {
        int levelLimit = 0;
        // Tab 0 has no limit, and tabs 1 and 2 read const configs 730 and 741; if 730 held 40, a
        // level 39 player clicking tab 1 would get the tip showing 40.
        if (tabIndex == 1)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(730);

            levelLimit =(int)config.ConstValue;
        }
        else if(tabIndex == 2)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(741);
            levelLimit = (int)config.ConstValue;
        }

        return levelLimit;
    }

    private void HandleTabChange(int index)
    {
        // The Lua hook runs before the index check, so it also sees negative indices; code 1
        // cancels, and code 2 triggers the follow-up hook after switching.
        int code = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (code == 1)
        {
            return;
        }
        if (index < 0)
        {
            return;
        }
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);

        // Afterwards, only the sub view at _tabIndex is active.
        for (int i = 0; i < _subViewList.Count; i++)
        {
            if (i == _tabIndex)
            {
                _subViewList[i].isActive = true;
            }
            else
            {
                _subViewList[i].isActive = false;
            }
        }
        if (code == 2)
        {
            code = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, new Action<System.Object>(OnBagUpdate));
        EventManager.Regist(EventEnum.bagUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.Regist(EventEnum.EquipGridUpdate, new Action<System.Object>(UpdateRedDot));
    }
    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, new Action<System.Object>(OnBagUpdate));
        EventManager.UnRegist(EventEnum.bagUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.UnRegist(EventEnum.EquipGridUpdate, new Action<System.Object>(UpdateRedDot));
    }

    private void UpdateRedDot(object obj = null)
    {
        bool canInlay = _equipModel.IsCanInlayStone();
        bool canUpgrade = _equipModel.IsCanUpgradeStone();
        // Tab 0 lights when either inlay or upgrade is possible; tab 2 does the same for tattoo
        // stones.
        Util.SetActiveExt(_tabRedDotDic[0], canInlay || canUpgrade);

        bool canRefine = _equipModel.IsCanRefineStone();
        Util.SetActiveExt(_tabRedDotDic[1], canRefine);

        bool canInlayTattoo = _equipModel.IsCanInlayTattooStone();
        bool canUpgradeTattoo = _equipModel.IsCanUpgradeTattooStone();
        Util.SetActiveExt(_tabRedDotDic[2], canInlayTattoo || canUpgradeTattoo);
    }

    protected override void OnShow()
    {
        AddListener();
        // Opens the requested tab straight away; UpdateRedDot runs after the handlers are
        // registered.
        HandleTabChange(_subIndex);
        UpdateRedDot();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Resetting to -1 lets any tab click after reopening pass the same-tab test.
        _tabIndex = -1;
        for (int i = 0; i < _subViewList.Count; i++)
        {
            _subViewList[i].isActive = false;
        }
    }

    private void OnBagUpdate(System.Object obj)
    {
        var _bagModel = ModelManager.Get<BagModel>();
    }
    public override void OnDispose()
    {
        // Disposes every sub view and tab button, then clears the collections.
        base.OnDispose();
        for (int i = 0; i < _subViewList.Count; i++)
        {
            _subViewList[i].OnDispose();
        }
        _subViewList.Clear();
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
        _tabRedDotDic.Clear();
    }


}
