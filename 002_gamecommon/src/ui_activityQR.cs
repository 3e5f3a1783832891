/*
 * UI views for a guide window that lists level-based tasks and a two-pane section whose entries
 * come from GuideIIModel.PromoteselfConfigList. Btn_1_View and LvTodoView are single list items
 * that read the main role's level to choose what they show, and LvTodoView also re-reads it when
 * OnChangeMyLevel fires. MijingPanel builds a left column of MiJingBtn buttons and a right
 * MiJingRightPanel. Choosing a left button reaches the right panel through WndGuideII's
 * mijingPanel.SetRightPanelIndex. The right panel keeps the FirstPromoteselfItemView entries whose
 * level the player has reached, and each entry can expand into SecondPromoteselfItemView rows.
 * Item views are pooled by position: existing views are reused with new data, new ones are cloned
 * from a template child, and extra ones are deactivated. When an entry expands or collapses, its
 * height changes and it asks the right panel to resize and relayout the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// List button that shows its title and lights a recommend icon while the player's level lies
/// inside the entry's level range.
/// </summary>
public class Btn_1_View : BaseItemView
{
    private Image _recomandImg;
    private Text _text;
    private ConfigLevelpromoteselfmain _info;

    public Btn_1_View(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _recomandImg = GetComponent<Image>("icon");
        _text = GetComponent<Text>("titleText");
        // Registers for level changes so the recommend icon follows the player as they level up.
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLv);
    }

    /// <summary>
    /// Runs on OnChangeMyLevel. SetRecommandActive reads _info, so Info must be assigned before a
    /// level change arrives.
    /// </summary>
    private void UpdateLv(object data)
    {
        if (go != null)
        {
            SetRecommandActive();
        }
    }

    public ConfigLevelpromoteselfmain Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        SetRecommandActive();
        SetText(_info.title);
    }

    /// <summary>
    /// The range is inclusive at both ends. With startLv 30 and endLv 39, level 39 shows the icon
    /// and level 40 hides it.
    /// </summary>
    public void SetRecommandActive()
    {
        int mylv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        if (mylv >= _info.startLv && mylv <= _info.endLv)
        {
            _recomandImg.gameObject.SetActive(true);
        }
        else
        {
            _recomandImg.gameObject.SetActive(false);
        }
    }

    public void SetText(string content)
    {
        if (_text != null)
        {
            _text.text = content;
        }
    }
}


/// <summary>
/// 等级待办里面的子item类型
/// </summary>
public class LvTodoView : BaseItemView
{
    private Image _icon;
    private Text _titleText;
    private Text _contentText;
    private Text _btnText;

    private GameObject _btnGo;

    private ConfigLevelpromoteself _info;
    /// <summary>
    /// Gate for BtnClickHandler. UpdateView and UpdateLv keep it in step with the player's level.
    /// </summary>
    private bool _isCanGoto = true;

    public LvTodoView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _icon = GetComponent<Image>("icon");
        _titleText = GetComponent<Text>("title");
        _contentText = GetComponent<Text>("content");
        _btnText = GetComponent<Text>("btn/Text");
        _btnGo = GetGameObject("btn");
        UIButton.Get(_icon.gameObject)._onClick = IconClickHandler;
        UIButton.Get(_btnGo)._onClick = BtnClickHandler;

        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLv);
    }

    /// <summary>
    /// Repeats the button-state branch of UpdateView whenever the level changes, so a locked button
    /// unlocks without Info being set again.
    /// </summary>
    private void UpdateLv(object data)
    {
        if (go != null)
        {
            // Level reached: the one-argument SetGray, label word 1000076, and navigation allowed.
            // Otherwise SetGray with true and the label is the required level followed by word
            // 1000285. For level 25 that is "25" plus that word.
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= _info.level)
            {
                UGUITools.SetGray(_btnGo);
                _btnText.text = LanguageManager.GetWord(1000076);
                _isCanGoto = true;
            }
            else
            {
                UGUITools.SetGray(_btnGo, true);
                _btnText.text = _info.level.ToString() + LanguageManager.GetWord(1000285);
                _isCanGoto = false;
            }
        }
    }

    /// <summary>
    /// The icon opens the task description window only when the entry has a nonzero ActivityID.
    /// With zero it does nothing.
    /// </summary>
    private void IconClickHandler(GameObject go)
    {
        if (_info.ActivityID != 0)
        {
            UIManager.Instance.ShowWnd<WndTaskDesc>(_info.ActivityID);
        }
    }

    private void BtnClickHandler(GameObject go)
    {
        if (_isCanGoto)
        {
            string wndName = GotoDoSomethingUtil.ToDo(_info.operation);
            if (wndName != "OpenWnd" && wndName != "WndDailyActivites")
            {
                UIManager.Instance.HideWnd<WndGuideII>();
            }
        }
    }

    /// <summary>
    /// 内容数据
    /// </summary>
    public ConfigLevelpromoteself Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        // An icon of the form "a.b" splits into folder a and file b and is loaded asynchronously
        // as "ui/a_b", arriving later in OnLoaded. Any other form, for example "a.b.c" with three
        // parts or a name without a dot, is set right away from the "ui/guideii" folder using the
        // whole string as the file name.
        string[] iconStr = _info.icon.Split('.');
        string path = "guideii";
        string file = _info.icon;
        if (iconStr != null && iconStr.Length == 2)
        {
            path = iconStr[0];
            file = iconStr[1];
            ResourceManager.LoadAsset("ui/" + path + "_" + file, OnLoaded, "");
        }
        else
        {
            UGUITools.SetImageSprite(_icon, "ui/" + path, file, true);
        }
        _titleText.text = _info.title;
        _contentText.text = _info.content;
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= _info.level)
        {
            UGUITools.SetGray(_btnGo);
            _btnText.text = LanguageManager.GetWord(1000076);
            _isCanGoto = true;
        }
        else
        {
            UGUITools.SetGray(_btnGo, true);
            _btnText.text = _info.level.ToString() + LanguageManager.GetWord(1000285);
            _isCanGoto = false;
        }
    }

    /// <summary>
    /// Async load callback. It returns early if the Image is gone, accepts either a Sprite or a
    /// Texture2D (turned into a sprite), and clears the sprite for anything else.
    /// </summary>
    protected void OnLoaded(UnityEngine.Object obj, string p)
    {
        if (null == _icon)
        {
            return;
        }
        if (obj is Sprite)
        {
            UGUITools.SetSprite(_icon, obj as Sprite);
        }
        else if (obj is Texture2D)
        {
            _icon.sprite = UGUITools.CreateSprite(obj as Texture2D);
        }
        else
        {
            UGUITools.SetSprite(_icon, null);
        }
        Color color = _icon.color;
        // Alpha 0 when no sprite was set, so an empty Image does not show as a plain colored
        // block.
        color.a = (null == _icon.sprite) ? 0 : 1;
        _icon.color = color;
    }
}

/// <summary>
/// Left column of the two-pane section: one MiJingBtn per PromoteselfConfigList entry, with exactly
/// one selected at a time.
/// </summary>
public class MiJingLeftPanel
{
    private GameObject _go;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private RectTransform _gridRT;
    private GridLayoutGroup _gridLayout;

    private List<MiJingBtn> _btnList = new List<MiJingBtn>();
    private MiJingBtn _curBtn;

    public MiJingLeftPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _itemGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        if (_gridGo != null)
        {
            _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
            _gridRT = _gridGo.GetComponent<RectTransform>();
        }
        // Buttons are created in list order, so a button's position in _btnList equals its config
        // index. BtnClickHandler depends on this to pass IndexOf to the right panel.
        List<ConfigPromoteself> list = model.PromoteselfConfigList;
        for (int i = 0; i < list.Count; i++)
        {
            CreateBtn(list[i]);
        }
        // Expects at least one config entry. The first button starts selected, matching
        // MijingPanel setting the right panel to index 0.
        _curBtn = _btnList[0];
        _curBtn.Selected(true);

        float height = 0;
        // Sizes the grid to fit every cell. With padding.top 10, cellSize.y 60, spacing.y 5 and 4
        // entries: 10 + 240 + 15 = 265.
        height = _gridLayout.padding.top + _gridLayout.cellSize.y * list.Count + _gridLayout.spacing.y * (list.Count - 1);
        UIUtil.SetHeight(_gridRT, height);
    }

    /// <summary>
    /// 创建按钮
    /// </summary>
    private MiJingBtn CreateBtn(ConfigPromoteself info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
        MiJingBtn btn = new MiJingBtn(go);
        btn.OnClick = BtnClickHandler;
        btn.Info = info;
        _btnList.Add(btn);
        return btn;
    }

    private void BtnClickHandler(BaseItemView itemView)
    {
        MiJingBtn btn = itemView as MiJingBtn;
        // Clicking the button that is already selected does nothing, so the right panel is not
        // rebuilt.
        if (_curBtn != null && _curBtn == btn)
        {
            return;
        }
        if (_curBtn != null)
        {
            _curBtn.Selected(false);
        }
        _curBtn = btn;
        _curBtn.Selected(true);
        int index = _btnList.IndexOf(_curBtn);
        // Passes the index to the right panel through the window's MijingPanel, not directly.
        ViewManager.Get<WndGuideII>().mijingPanel.SetRightPanelIndex(index);
    }

    /// <summary>
    /// 设置索引
    /// </summary>
    /// <param name="index"></param>
    public void SetIndex(int index)
    {
        // Out-of-range indices are ignored. With 3 buttons, index 3 or -1 returns without changing
        // the selection.
        if (index < 0 || index >= _btnList.Count)
        {
            return;
        }
        if (_curBtn != null)
        {
            _curBtn.Selected(false);
        }
        _curBtn = _btnList[index];
        _curBtn.Selected(true);
        ViewManager.Get<WndGuideII>().mijingPanel.SetRightPanelIndex(index);
    }

    /// <summary>
    /// Looked up from ModelManager on every access instead of being cached.
    /// </summary>
    GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }
}

/// <summary>
/// 左边的按钮类型
/// </summary>
public class MiJingBtn : BaseItemView
{
    private GameObject _go;
    private Image _icon;
    private Text _title;

    private ConfigPromoteself _info;

    public MiJingBtn(GameObject go) : base(go)
    {
        InitView();
        InitEvent();
    }

    protected override void InitView()
    {
        base.InitView();
        _icon = GetComponent<Image>("icon");
        _title = GetComponent<Text>("titleText");
    }

    private void InitEvent()
    {
    }

    public override void Selected(bool value)
    {
        base.Selected(value);
        if (value)
        {
            // Selected titles use color index 11 and unselected titles use index 8 of
            // ColorUtil.Colors.
            _title.color = ColorUtil.Colors[11];
        }
        else
        {
            _title.color = ColorUtil.Colors[8];
        }
    }

    private void UpdateView()
    {
        _title.text = _info.title;
    }

    /// <summary>
    /// 内容数据
    /// </summary>
    public ConfigPromoteself Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            if (_info != null)
            {
                UpdateView();
            }
        }
    }
}

/// <summary>
/// 右边的详细类型
/// </summary>
public class MiJingRightPanel
{
    /// <summary>
    /// Right pane: for the chosen left entry, a grid of FirstPromoteselfItemView views built from
    /// its guideLink ids and filtered by level.
    /// </summary>
    private GameObject _go;
    private GameObject _gridGo;
    private GameObject _itemTemplate;

    /// <summary>
    /// Expanded or last-clicked first-level item. FirstPromoteselfItemView.BtnClickHandler reads
    /// and writes it through CurSelectFirstItem.
    /// </summary>
    private FirstPromoteselfItemView _curFirstPromoteItemView;
    private BaseGrid _grid;

    private ConfigPromoteself _curPromoteselfConfig;

    /// <summary>
    /// Pool of views by grid position. It only grows, and views beyond the current data count are
    /// deactivated instead of destroyed.
    /// </summary>
    private List<FirstPromoteselfItemView> _itemViewList = new List<FirstPromoteselfItemView>();
    private List<ConfigPromoteselffirstitem> _firstPromoteselfConfigList = new List<ConfigPromoteselffirstitem>();

    private int _curIndex = -1;

    public MiJingRightPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _grid = UGUITools.AddMissingComponent<BaseGrid>(_gridGo);
        _itemTemplate = UGUITools.Find(_go, "scrollRect/grid/firstItem");
    }

    private FirstPromoteselfItemView CreatePromoteselfFirstItemView(ConfigPromoteselffirstitem info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTemplate);
        FirstPromoteselfItemView view = new FirstPromoteselfItemView(go);
        view.Info = info;
        view.OnClick = FirstPromoteselfItemViewClickHandler;
        _itemViewList.Add(view);
        _grid.AddChild(view.gameObject);
        return view;
    }

    public FirstPromoteselfItemView CurSelectFirstItem
    {
        get
        {
            return _curFirstPromoteItemView;
        }
        set
        {
            _curFirstPromoteItemView = value;
        }
    }

    /// <summary>
    /// Clearing the previous item's selection along with its selected second-level row keeps one
    /// highlighted item across the pane.
    /// </summary>
    private void FirstPromoteselfItemViewClickHandler(BaseItemView itemView)
    {
        if (CurSelectFirstItem != null)
        {
            CurSelectFirstItem.Selected(false);
            if (CurSelectFirstItem.CurSecondItemView != null)
            {
                CurSelectFirstItem.CurSecondItemView.Selected(false);
            }
        }
        CurSelectFirstItem = itemView as FirstPromoteselfItemView;
        CurSelectFirstItem.Selected(true);
    }

    /// <summary>
    /// Rebuilds the pane for a config index. The index must be valid for PromoteselfConfigList
    /// because it is not bounds-checked here.
    /// </summary>
    public void SetIndex(int index)
    {
        _firstPromoteselfConfigList.Clear();
        _curIndex = index;
        _curPromoteselfConfig = this.model.PromoteselfConfigList[_curIndex];
        // guideLink is a comma-separated list of first-item config ids. Ids with no config are
        // logged and skipped, and items whose level (a string parsed with int.Parse) is above
        // RoleBaseData._level are left out.
        List<int> list = StringUtil.FormatStr2IntList(_curPromoteselfConfig.guideLink, ',');
        for (int i = 0; i < list.Count; i++)
        {
            ConfigPromoteselffirstitem firstConfig = ConfigManager.GetConfig<ConfigPromoteselffirstitem>(list[i]);
            if (firstConfig == null)
            {
                Log.LogNormal("can not find the id = " + list[i] + " config");
                continue;
            }
            if (RoleControl.MainRole.RoleBaseData._level >= int.Parse(firstConfig.level))
            {
                _firstPromoteselfConfigList.Add(firstConfig);
            }
        }
        FirstPromoteselfItemView item;
        float height = 0f;
        for (int i = 0; i < _firstPromoteselfConfigList.Count; i++)
        {
            if (i >= _itemViewList.Count)
            {
                item = CreatePromoteselfFirstItemView(_firstPromoteselfConfigList[i]);
            }
            else
            {
                // Reused views are reactivated and cleared of selection. Assigning Info then
                // collapses the item and resets its Height to the collapsed height.
                item = _itemViewList[i];
                item.Active = true;
                item.Selected(false);
                if (item.CurSecondItemView != null)
                {
                    item.CurSecondItemView.Selected(false);
                }
                item.Info = _firstPromoteselfConfigList[i];
            }
            // Height is read after Info is assigned, so every item counts at its collapsed height
            // here.
            height += item.Height;
        }
        // Sets the grid height to the sum of item heights plus 20, then relayouts.
        UIUtil.SetHeight(_grid.GetComponent<RectTransform>(), height + 20);
        _grid.Reposition(false);

        // Hides pooled views beyond the new data. With 5 pooled views and 3 kept configs, views 3
        // and 4 are deactivated.
        if (_itemViewList.Count > _firstPromoteselfConfigList.Count)
        {
            for (int i = _firstPromoteselfConfigList.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].Active = false;
            }
        }
    }

    /// <summary>
    /// Called by a first-level item after it expands or collapses. It counts only active views, so
    /// hidden pooled views add no height.
    /// </summary>
    public void Reposition()
    {
        float height = 0f;
        for (int i = 0; i < _itemViewList.Count; i++)
        {
            if (_itemViewList[i].Active)
            {
                height += _itemViewList[i].Height;
            }
        }
        UIUtil.SetHeight(_grid.GetComponent<RectTransform>(), height + 20);
        _grid.Reposition(false);

    }

    /// <summary>
    /// 切换别的按钮item的时候调用 让1级里面的item hide
    /// </summary>
    public void ReFreash()
    {
        // Setting State to Hide makes each item collapse, resize and request a Reposition.
        for (int i = 0; i < _itemViewList.Count; i++)
        {
            _itemViewList[i].State = PromoteSelfItemState.Hide;
        }

    }

    GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }
}

/// <summary>
/// First-level entry in the right pane. With a guideLink it acts as an expandable header for
/// second-level rows; without one its button performs the entry's operation directly.
/// </summary>
public class FirstPromoteselfItemView : BaseItemView
{
    private RectTransform _goRT;

    private Image _bg;
    private Image _icon;
    private Text _titleText;
    private Text _limitText;
    private Text _contentText;
    private Text _btnText;
    private Image _openImg;
    private Image _hideImg;

    private GameObject _btnGo;

    private Image _secondGroupBg;
    private GameObject _itemTemplate;
    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GridLayoutGroup _gridLayout;

    private SecondPromoteselfItemView _curSecondItemView;

    private List<SecondPromoteselfItemView> _secondItemViewList = new List<SecondPromoteselfItemView>();

    private List<ConfigPromoteselfseconditem> _secondPromoteselfConfigList = new List<ConfigPromoteselfseconditem>();

    private ConfigPromoteselffirstitem _info;
    /// <summary>
    /// Open or Hide. It decides whether the second-level grid is shown and what the toggle button
    /// shows.
    /// </summary>
    private PromoteSelfItemState _state;//1号item 的状态

    private BoxCollider _boxCollider;
    /// <summary>
    /// Collapsed height, taken once from the bg rect at init. Expanded height is this plus the
    /// second-level grid height.
    /// </summary>
    private float _hideHeight;
    private float _itemHeight;//item的高度

    public FirstPromoteselfItemView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _boxCollider = UGUITools.AddMissingComponent<BoxCollider>(go);
        _goRT = go.GetComponent<RectTransform>();
        _bg = GetComponent<Image>("bg");
        _icon = GetComponent<Image>("icon");
        _titleText = GetComponent<Text>("title");
        _limitText = GetComponent<Text>("limText");
        _contentText = GetComponent<Text>("content");
        _btnText = GetComponent<Text>("btn/Text");
        _openImg = GetComponent<Image>("btn/dakai");
        _hideImg = GetComponent<Image>("btn/shouqi");
        _btnGo = GetGameObject("btn");
        UIButton.Get(_btnGo)._onClick = BtnClickHandler;
        _itemTemplate = GetGameObject("secondItem/grid/item");
        _gridGo = GetGameObject("secondItem/grid");
        _secondGroupBg = GetComponent<Image>("secondItem/bg");
        if (_gridGo != null)
        {
            _gridRT = _gridGo.GetComponent<RectTransform>();
            _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        }
        _hideHeight = _itemHeight = _bg.gameObject.GetComponent<RectTransform>().rect.height;

        // The icon opens the task description when ActivityID is nonzero, and otherwise shows the
        // entry's Desc text in WndDownDesc.
        UIEventListener.Get(_icon.gameObject)._onClick = (GameObject go) =>
        {

            if (_info.ActivityID != 0)
            {
                UIManager.Instance.ShowWnd<WndTaskDesc>(_info.ActivityID);
            }
            else
            {
                UIManager.Instance.GetWndIntance<WndDownDesc>().ShowDesc(_info.Desc);
            }
        };
    }

    private void BtnClickHandler(GameObject GO)
    {
        // An expandable entry whose second-level rows were all filtered out by level ignores
        // clicks.
        if (Info.guideLink != "" && _secondPromoteselfConfigList.Count == 0)
        {
            return;
        }
        // Clicking a different item than the current one collapses every item first. This item is
        // then in Hide, so the toggle below opens it. Clicking the current item again just toggles
        // it.
        if (ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.CurSelectFirstItem != null && ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.CurSelectFirstItem != this)
        {
            ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.ReFreash();
            ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.CurSelectFirstItem.Selected(false);
        }
        if (Info.guideLink == "")
        {
            // OpenTime must hold at least four comma-separated numbers (indices 0 to 3), which are
            // passed with the OpenDay list to the weekly time check.
            List<string> day = StringUtil.FormatStr2List(_info.OpenDay, ',');
            List<string> time = StringUtil.FormatStr2List(_info.OpenTime, ',');
            // The entry can act only when level and open time both pass. Otherwise the click falls
            // back to the activity description or the Desc text.
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= int.Parse(_info.level) && DateTimeChecker.Instance.WeekTimeChecker(day, StringUtil.Str2Int(time[0]), StringUtil.Str2Int(time[1]), StringUtil.Str2Int(time[2]), StringUtil.Str2Int(time[3])))
            {
                string wndName = GotoDoSomethingUtil.ToDo(_info.operation);
                if (wndName != "OpenWnd")
                {
                    UIManager.Instance.HideWnd<WndGuideII>();
                }
            }
            else if (_info.ActivityID != 0)
            {
                UIManager.Instance.ShowWnd<WndTaskDesc>(_info.ActivityID);
            }
            else
            {
                UIManager.Instance.GetWndIntance<WndDownDesc>().ShowDesc(_info.Desc);
            }
        }
        else
        {
            // Flips Open and Hide, then rebuilds the second-level rows and heights.
            _state = (_state == PromoteSelfItemState.Open ? PromoteSelfItemState.Hide : PromoteSelfItemState.Open);
            HandlerSecondItem();
        }
        Selected(true);
        ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.CurSelectFirstItem = this;
    }

    /// <summary>
    /// 处理二级菜单的显示
    /// </summary>
    private void HandlerSecondItem()
    {
        // Open path: second-level views are reused or created by position and surplus views are
        // deactivated, like the right panel's pool.
        if (_state == PromoteSelfItemState.Open)
        {
            _gridGo.SetActive(true);
            SecondPromoteselfItemView item;
            for (int i = 0; i < _secondPromoteselfConfigList.Count; i++)
            {
                if (i >= _secondItemViewList.Count)
                {
                    item = CreateSecondItemView(_secondPromoteselfConfigList[i]);
                }
                else
                {
                    item = _secondItemViewList[i];
                    item.Active = true;
                    item.Info = _secondPromoteselfConfigList[i];
                }
            }

            if (_secondItemViewList.Count > _secondPromoteselfConfigList.Count)
            {
                for (int i = _secondPromoteselfConfigList.Count; i < _secondItemViewList.Count; i++)
                {
                    _secondItemViewList[i].Active = false;
                }
            }
            float height = 0;
            // Grid height plus 6. With padding.top 0, cellSize.y 100, spacing.y 10 and 2 rows: 0 +
            // 200 + 10 + 6 = 216, so Height becomes 216 plus the collapsed height.
            height = _gridLayout.padding.top + _gridLayout.cellSize.y * _secondPromoteselfConfigList.Count + _gridLayout.spacing.y * (_secondPromoteselfConfigList.Count - 1) + 6;
            UIUtil.SetHeight(_gridRT, height);

            Height = height + _hideHeight;
            _secondGroupBg.gameObject.SetActive(true);
        }
        else
        {
            // Collapsing clears the highlight of the selected second-level row, so it does not
            // stay highlighted while hidden.
            if (_curSecondItemView != null)
            {
                _curSecondItemView.Selected(false);
            }
            _gridGo.SetActive(false);
            Height = _hideHeight;
            _secondGroupBg.gameObject.SetActive(false);
        }
        SetBtnState();
        // The click collider is kept at 500 wide and the item's current height. The second-level
        // background gets the extra height, which is 0 when collapsed.
        _boxCollider.size = new Vector3(500, Height, 0);
        UIUtil.SetHeight(_secondGroupBg.rectTransform, (Height - _hideHeight));
        // Lets the right panel resum heights so items below move to match this item's new size.
        ViewManager.Get<WndGuideII>().mijingPanel.RightPanel.Reposition();
    }

    private SecondPromoteselfItemView CreateSecondItemView(ConfigPromoteselfseconditem secondItemConfig)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTemplate);
        SecondPromoteselfItemView view = new SecondPromoteselfItemView(go);
        view.OnClick = SecondItemViewClick;
        view.Info = secondItemConfig;
        _secondItemViewList.Add(view);
        return view;
    }

    public ConfigPromoteselffirstitem Info
    {
        get
        {
            return _info;
        }
        // New data always resets the item to collapsed at its collapsed height. Second-level
        // configs are filtered by level here, but their views are only built when the item opens.
        set
        {
            _info = value;
            _secondPromoteselfConfigList.Clear();
            _state = PromoteSelfItemState.Hide;
            _secondGroupBg.gameObject.SetActive(false);
            SetBtnState();
            _itemHeight = _hideHeight;
            if (!string.IsNullOrEmpty(_info.guideLink))
            {
                // Second-level ids whose config is missing or whose level is above the player's
                // are left out.
                List<int> list = StringUtil.FormatStr2IntList(_info.guideLink, ',');
                for (int i = 0; i < list.Count; i++)
                {
                    ConfigPromoteselfseconditem secondConfig = ConfigManager.GetConfig<ConfigPromoteselfseconditem>(list[i]);
                    if (secondConfig != null && RoleControl.MainRole.RoleBaseData._level >= int.Parse(secondConfig.level))
                    {
                        _secondPromoteselfConfigList.Add(secondConfig);
                    }
                }
                _btnText.text = LanguageManager.GetWord(1000942);
            }
            else
            {
                // Entries without guideLink get the action label 1000076 and no expand or collapse
                // arrows.
                _btnText.text = LanguageManager.GetWord(1000076);
                _openImg.gameObject.SetActive(false);
                _hideImg.gameObject.SetActive(false);
            }
            if (_info != null)
            {
                UpdateView();
            }
            //设置碰撞体大小
            _boxCollider.size = new Vector3(500, Height, 0);
        }
    }

    private void SetBtnState()
    {
        // Only expandable entries change the arrow images. Open shows the collapse arrow with word
        // 1000943, and Hide shows the expand arrow with word 1000942.
        if (_info.guideLink != "")
        {
            if (_state == PromoteSelfItemState.Open)
            {
                _openImg.gameObject.SetActive(false);
                _hideImg.gameObject.SetActive(true);
                _btnText.text = LanguageManager.GetWord(1000943);
            }
            else
            {
                _openImg.gameObject.SetActive(true);
                _hideImg.gameObject.SetActive(false);
                _btnText.text = LanguageManager.GetWord(1000942);
            }
        }
    }

    public PromoteSelfItemState State
    {
        get
        {
            return _state;
        }
        // Setting State applies it at once, rebuilding rows and heights and triggering the right
        // panel Reposition. ReFreash relies on this.
        set
        {
            _state = value;
            SetBtnState();
            HandlerSecondItem();
        }

    }

    public SecondPromoteselfItemView CurSecondItemView
    {
        get
        {
            return _curSecondItemView;
        }
    }

    /// <summary>
    /// One selected second-level row per first-level item.
    /// </summary>
    private void SecondItemViewClick(BaseItemView itemView)
    {
        if (_curSecondItemView != null)
        {
            _curSecondItemView.Selected(false);
        }
        _curSecondItemView = itemView as SecondPromoteselfItemView;
        _curSecondItemView.Selected(true);
    }

    //设置显示
    private void UpdateView()
    {
        // Loads the icon synchronously from the "ui/guideii" assets and resizes the Image to the
        // sprite's native size. The second-level grid starts hidden until the item opens.
        UGUITools.SetSprite(_icon, ResourceManager.GetAsset("ui/guideii", _info.icon) as Sprite);
        _icon.SetNativeSize();
        _titleText.text = _info.title;
        _limitText.text = _info.limit;
        _contentText.text = _info.content;
        _gridGo.SetActive(false);
    }

    /// <summary>
    /// item高度
    /// </summary>
    public float Height
    {
        get
        {
            return _itemHeight;
        }
        set
        {
            _itemHeight = value;
        }
    }
}

/// <summary>
/// Second-level row inside an expanded first-level item. Its button runs the entry's operation when
/// level and open time allow it.
/// </summary>
public class SecondPromoteselfItemView : BaseItemView
{
    private GameObject _go;

    private Image _icon;
    private Text _title;
    private Text _limitText;
    private Text _contentText;

    private GameObject _btnGo;

    private ConfigPromoteselfseconditem _info;

    public SecondPromoteselfItemView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _icon = GetComponent<Image>("icon");
        _title = GetComponent<Text>("title");
        _limitText = GetComponent<Text>("limText");
        _contentText = GetComponent<Text>("content");
        _btnGo = GetGameObject("btn");
        UIButton.Get(_btnGo)._onClick = BtnClickHandler;
        UIEventListener.Get(_icon.gameObject)._onClick = (GameObject go) =>
        {
            if (_info.ActivityID != 0)
            {
                UIManager.Instance.ShowWnd<WndTaskDesc>(_info.ActivityID);
            }
            else
            {
                UIManager.Instance.GetWndIntance<WndDownDesc>().ShowDesc(_info.Desc);
            }
        };
    }

    private void BtnClickHandler(GameObject go)
    {
        if (_info != null)
        {
            List<string> day = StringUtil.FormatStr2List(_info.OpenDay, ',');
            List<string> time = StringUtil.FormatStr2List(_info.OpenTime, ',');

            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= int.Parse(_info.level) && DateTimeChecker.Instance.WeekTimeChecker(day, StringUtil.Str2Int(time[0]), StringUtil.Str2Int(time[1]), StringUtil.Str2Int(time[2]), StringUtil.Str2Int(time[3])))
            {
                string wndName = GotoDoSomethingUtil.ToDo(_info.operation);
                if (wndName != "WndDailyActivites" && wndName != "OpenWnd")
                {
                    UIManager.Instance.HideWnd<WndGuideII>();
                }
            }
            else
            {
                // Outside the allowed level or time, the click shows the activity description or
                // the Desc text instead.
                if (_info.ActivityID != 0)
                {
                    UIManager.Instance.ShowWnd<WndTaskDesc>(_info.ActivityID);
                }
                else
                {
                    UIManager.Instance.GetWndIntance<WndDownDesc>().ShowDesc(_info.Desc);
                }
            }

        }
    }

    public ConfigPromoteselfseconditem Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        UGUITools.SetSprite(_icon, ResourceManager.GetAsset("ui/guideii", _info.icon) as Sprite);
        _icon.SetNativeSize();
        _title.text = _info.title;
        _limitText.text = _info.limit;
        _contentText.text = _info.content;
    }
}

/// <summary>
/// Owns the two-pane section and keeps the left selection and the right contents on the same config
/// index.
/// </summary>
public class MijingPanel
{
    private GameObject _go;
    private GameObject _leftGo;
    private GameObject _rightGo;

    private MiJingLeftPanel _lefePanel;
    private MiJingRightPanel _rightPanel;

    private int _index;

    public MijingPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _leftGo = UGUITools.Find(_go, "left");
        _rightGo = UGUITools.Find(_go, "right");

        _lefePanel = new MiJingLeftPanel(_leftGo);
        _rightPanel = new MiJingRightPanel(_rightGo);
        // Matches the left panel, which starts with button 0 selected.
        _rightPanel.SetIndex(0);
    }

    /// <summary>
    /// 设置右边对应的数据
    /// </summary>
    public void SetRightPanelIndex(int index)
    {
        _index = index;
        _rightPanel.SetIndex(index);
    }

    /// <summary>
    /// Selects on both sides for a given index. The left panel ignores an out-of-range index, but
    /// the right panel is set here anyway, so subIndex must index PromoteselfConfigList.
    /// </summary>
    public void Update(int subIndex)
    {
        _lefePanel.SetIndex(subIndex);
        _index = subIndex;
        _rightPanel.SetIndex(subIndex);
    }

    public MiJingRightPanel RightPanel { get { return _rightPanel; } }

    /// <summary>
    /// 是否显示
    /// </summary>
    public bool Active
    {
        get
        {
            // The getter reads _go without the null check the setter applies.
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }
}
