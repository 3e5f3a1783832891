/*
 * Hosts the equipment forging tabs. InitView finds five sub panels and wraps each one in its view
 * class, pairing it with a tab button and a red dot by the same index. Tab clicks go through
 * HandleClickTab, which consults a Lua hook and checks IsOpen (player level, plus a
 * career-transfer condition for the last tab). It then either switches panels in HandleTabChange
 * or shows a tip. OnShow registers the event handlers that refresh the red dots, and OnHide
 * removes them and deactivates every panel, so the two must stay paired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class ViewForge : EquipSubView
{
    private Toggle _curToggle;
    /// <summary>
    /// Index of the active tab; it is set to -1 in OnHide so that no tab counts as current.
    /// </summary>
    private int _tabIndex;
    private EquipModel _equipModel;
    /// <summary>
    /// Red-dot objects keyed by tab index 0 to 4, filled in InitView and read by UpdateRedDot.
    /// </summary>
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();
    private List<GameObject> _subGoList = new List<GameObject>();
    public ViewForge(GameObject go)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        // This order fixes each panel's index in _subViewList, which must match the tab buttons
        // and red-dot keys built below.
        string[] panels = { "strengPanel", "refinePanel", "advancePanel", "upStarPanel", "buildSoulPanel" };
        _subViewList = new List<EquipSubView>();
        for (int i = 0; i < panels.Length; i++)
        {
            var go = UGUITools.Find(_gameObject, panels[i]);
            Util.SetActiveExt(go, false);
            _subGoList.Add(go);
            EquipSubView sv = null;
            if (panels[i].Equals("strengPanel"))
            {
                sv = new EquipStrengPanel(null);
            }
            else if (panels[i].Equals("refinePanel"))
            {
                sv = new EquipRefinePanel(null);
            }
            else if (panels[i].Equals("advancePanel"))
            {
                sv = new EquipAdvancePanel(null);
            }
            else if (panels[i].Equals("upStarPanel"))
            {
                sv = new EquipUpStarPanel(null);
            }
            else if(panels[i].Equals("buildSoulPanel"))
            {
                sv = new EquipBuildSoulPanel(null); 
            }
            // Sub views are created without a GameObject and receive the panel found above here.
            sv.gameObject = go;
            _subViewList.Add(sv);
        }

        string[] tabNames = { LanguageManager.GetWord(1000691), LanguageManager.GetWord(1000692), LanguageManager.GetWord(1000693), LanguageManager.GetWord(1000694), "装备铸灵" };
        for (int i = 0; i < tabNames.Length; i++)
        {
            // Copies the loop variable so each click handler keeps its own tab index instead of
            // sharing the final value of i.
            int index = i;
            var tabGo = UGUITools.Find(_gameObject, "toggles/btn" + i);
            var tabBtn = new BRIBETEC.UI.ButtonHelper(tabGo);
            tabBtn.SetName(tabNames[i]);
            tabBtn.SetClickEvent(delegate()
            {
                // Clicks on the tab that is already active do nothing.
                if (this._tabIndex != index)
                {
                    HandleClickTab(index);
                }
            });

            _tabBtns.Add(tabBtn);
            this._uiTab.AddTab(tabBtn);
            var tipGo = UGUITools.Find(tabGo, "tip");
            Util.SetActiveExt(tipGo, false);
            _tabRedDotDic.Add(i, tipGo);
        }

        _equipModel = ModelManager.Get<EquipModel>();
    }

    private int GetTabLevelLimit(int tabIndex)
    {
        // Tabs 0 to 3 read their level limits from EquipUtil; any other index, tab 4 included,
        // keeps 0, so for tab 4 the level test in IsOpen passes at any non-negative level.
        int levelLimit = 0;
        if (tabIndex == 0)
        {
            EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Streng, out levelLimit);
        }
        else if (tabIndex == 1)
        {
            EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Refine, out levelLimit);
        }
        else if (tabIndex == 2)
        {
            EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Advance, out levelLimit);
        }
        else if (tabIndex == 3)
        {
            EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_UpStar, out levelLimit);
        }
        return levelLimit;
    }

    private bool IsOpen(int index)
    {
        bool isOpen = false;
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
        {
            isOpen = true;
            // Tab 4 replaces the level result with the career-transfer check against const config
            // 736, but only after the level test has passed.
            if (index == 4)
            {
                var c = ConfigManager.GetConfig<ConfigConstconfig>(736);
                int levelNeed = (int)c.ConstValue;
                isOpen = ModelManager.Get<TransferModel>().IsCareerTransferFinish(levelNeed);
            }
        }
        return isOpen;
    }

    private void HandleClickTab(int index)
    {
        // The Lua hook can veto the click: code 1 stops here, and code 2 also calls the follow-up
        // hook after the tab change or tip; any other code just proceeds.
        int code = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (code == 1)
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
        if (code == 2)
        {
            code = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    private void ShowOpenTip(int index)
    {
        // Tab 4's tip shows the const config 736 value instead of a level limit, matching the
        // condition IsOpen uses for it.
        if (index == 4)
        {
            var c = ConfigManager.GetConfig<ConfigConstconfig>(736);
            int levelNeed = (int)c.ConstValue;
            string format = LanguageManager.GetWord(1605);
            QuickTips.ShowMsg(string.Format(format, levelNeed));
        }
        else
        {
            int levelLimit = GetTabLevelLimit(index);
            string format = LanguageManager.GetWord(1000263);
            QuickTips.ShowMsg(string.Format(format, levelLimit));
        }
    }

    private void HandleTabChange(int index)
    {
        // Negative indices, such as the -1 set in OnHide, are ignored.
        if (index < 0)
        {
            return;
        }
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);

        // Afterwards, only the sub view at _tabIndex is active; an index past the end of the list
        // leaves them all inactive.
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
    }

    private void AddListener()
    {
        // bagUpdate gets two handlers; RemoveListener must unregister the same event and method
        // pairs so that hiding the view stops every refresh.
        EventManager.Regist(EventEnum.bagUpdate, new Action<System.Object>(OnBagUpdate));
        EventManager.Regist(EventEnum.bagUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.Regist(EventEnum.EquipGridUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.Regist(EventEnum.OnChangeMyLevel, new Action<System.Object>(UpdateRedDot));
        EventManager.Regist(EventEnum.OnGetSoulTowerInfo, new Action<System.Object>(UpdateRedDot));
    }
    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, new Action<System.Object>(OnBagUpdate));
        EventManager.UnRegist(EventEnum.bagUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.UnRegist(EventEnum.EquipGridUpdate, new Action<System.Object>(UpdateRedDot));
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, new Action<System.Object>(UpdateRedDot));
        EventManager.UnRegist(EventEnum.OnGetSoulTowerInfo, new Action<System.Object>(UpdateRedDot));
    }

    private void UpdateRedDot(object obj = null)
    {
        // Each red dot follows one EquipModel check, and tab 4 lights when either soul check
        // passes; keys 0 to 4 come from InitView, so this must run after it.
        bool canStreng = _equipModel.IsCanStreng();
        Util.SetActiveExt(_tabRedDotDic[0], canStreng);
        bool canRefine = _equipModel.IsCanRefine();
        Util.SetActiveExt(_tabRedDotDic[1], canRefine);

        bool canAdvance = _equipModel.IsCanAdvance();
        Util.SetActiveExt(_tabRedDotDic[2], canAdvance);

        bool canUpStar = _equipModel.IsCanUpStar();
        Util.SetActiveExt(_tabRedDotDic[3], canUpStar);

        bool canBulidSoul = _equipModel.IsCanBuildSoul();
        bool canRefineSoul = _equipModel.IsCanRefineSoul();

        Util.SetActiveExt(_tabRedDotDic[4], canBulidSoul || canRefineSoul);
    }

    protected override void OnShow()
    {
        AddListener();
        // _subIndex picks the tab to open; if that tab is locked, the tip is shown and the view
        // deactivates itself without refreshing the red dots.
        if (IsOpen(_subIndex))
        {
            HandleTabChange(_subIndex);
        }
        else
        {
            ShowOpenTip(_subIndex);
            isActive = false;
            return;
        }
        UpdateRedDot();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Resetting to -1 means that after the view reopens, the click handler's same-tab test
        // does not block the tab that was last active.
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

    public EquipSubView GetSubView(int subTab)
    {
        // subTab follows the panel order from InitView, for example 4 for buildSoulPanel; an index
        // outside 0 to 4 makes the list indexer throw.
        return _subViewList[subTab];
    }

    public override void OnDispose()
    {
        // Disposes every sub view and tab button, then clears all three collections.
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
