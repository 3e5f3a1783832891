/*
 * Hosts the pet window with two tabs: tab 0 shows the embedded PetNewView opened at a requested
 * sub-tab, and tab 1 hides it. Show stores the tab and sub-tab and makes the window visible;
 * OnShow then switches to the stored tab and computes both tab red dots, and bag events keep the
 * dots current while the window is visible. Tab switching and red-dot updates first ask a Lua hook
 * through CheckLuaFunc, which can take over the step or run a follow-up after it.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;


public class WndPetNew : WndBase
{
    #region FIELD

    private PetNewLogicMain _logicMain;
    private BagModel _bagModel;
    private PetEquipModel _petEquipModel;

    private GameObject _petGo;
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private List<GameObject> _tabRedDots = new List<GameObject>();

    /// <summary>
    /// 宠物界面
    /// </summary>
    private PetNewView _petNewView;

    private int _tabIndex;
    private int _subIndex;
    #endregion
    public override void Init()
    {
        base.Init();
        _logicMain = ModelManager.Get<PetNewLogicMain>();
        _bagModel = ModelManager.Get<BagModel>();
        _petEquipModel = ModelManager.Get<PetEquipModel>();
        _disposeOnSceneDispose = true;
        this.wndType = WndType.NeedBg;
    }
    #region 初始化函数
    protected override void InitUI()
    {
        base.InitUI();

        UIButton.Get(GetGameObject("closeBtn"))._onClick = ClosePanel;
        // Two tab buttons come from Toggle1 and Toggle2; each tip child is a red dot that stays
        // hidden until OnBagUpdate runs.
        for (int i = 0; i < 2; i++)
        {
            var btn = new ButtonHelper(GetGameObject("toggles/Toggle" + (i + 1)));
            _tabBtns.Add(btn);
            _uiTab.AddTab(btn);

            var redDot = GetGameObject("toggles/Toggle" + (i + 1) + "/tip");
            Util.SetActiveExt(redDot, false);
            _tabRedDots.Add(redDot);

            // A per-iteration copy is captured because the for-loop variable is a single shared
            // variable; capturing i directly would give every button the value 2.
            var tempI = i;
            btn.SetClickEvent(() =>
            {
                HandleTabChange(tempI);
            });
        }

        _petGo = UGUITools.Find(_go, "petPanel");
        _petNewView = new PetNewView(_petGo);
    }
    #endregion

    /// <summary>
    /// Only stores the indices; they take effect when the visibility change triggers OnShow, and
    /// OnHide resets both to 0.
    /// </summary>
    public void Show(int bigIndex = 0, int subIndex = 0)
    {
        this._tabIndex = bigIndex;
        this._subIndex = subIndex;

        this.IsVisible = true;
    }

    public override void Dispose()
    {
        for (var i = 0; i < this._tabBtns.Count; i++)
        {
            this._tabBtns[i].Dispose();
        }
        this._tabBtns.Clear();
        this._tabRedDots.Clear();

        base.Dispose();
    }
    #region 基类函数
    #region EVENT LIST
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }
    #endregion

    protected override void OnShow()
    {
        base.OnShow();

        AddEvent();

        // A negative tab value falls back to the first tab.
        if (this._tabIndex < 0)
        {
            this._tabIndex = 0;
        }

        HandleTabChange(this._tabIndex);
        OnBagUpdate(null);
    }

    protected override void OnHide()
    {
        base.OnHide();

        RemoveEvent();

        _petNewView.IsVisible = false;

        this._tabIndex = 0;
        this._subIndex = 0;
    }

    #endregion

    #region 自定义函数

    private void HandleTabChange(int index)
    {
        // A Lua result of 1 means the hook handled the change and the C# body is skipped; a result
        // of 2 runs the C# body and then the HandleTabChangeed hook.
        var handled = this._uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (handled == 1)
        {
            return;
        }

        this._tabIndex = index;
        this._tabBtns.Selected(index);

        if (index == 0)
        {
            // The sub-tab is set before visibility so that PetNewView.OnShow reads it when
            // choosing its page.
            _petNewView._uiTab.Tab = this._subIndex;
            _petNewView.IsVisible = true;
        }
        else if (index == 1)
        {
            _petNewView.IsVisible = false;
        }
        if (handled == 2)
        {
            handled = this._uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    private void OnBagUpdate(object obj)
    {
        // Same Lua protocol as HandleTabChange: 1 skips the C# red-dot update, and 2 runs it and
        // then calls OnBagUpdateed.
        var handled = this._uiTab.CheckLuaFunc("OnBagUpdate", "redDot");
        if (handled == 1)
        {
            return;
        }

        // Tab 0's dot combines the pet logic and pet-equipment checks; tab 1's dot combines a Lua
        // mount check with the mount-equipment model.
        _tabRedDots[0].SetActive(_logicMain.GetIsShowRedPoint() || _petEquipModel.GetIsShowRedPoint());
        _tabRedDots[1].SetActive(LuaManager.Instance.GetMountIsCanShowRedDot(0) || ModelManager.Get<MountEquipModel>().GetIsShowRedPoint());

        if (handled == 2)
        {
            handled = this._uiTab.CheckLuaFunc("OnBagUpdateed", "redDot");
        }
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    /// <param name="go"></param>
    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }
    #endregion
}
