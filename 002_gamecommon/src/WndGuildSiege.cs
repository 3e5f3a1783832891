/*
 * Runs the guild siege window, which switches between the self and enemy guild pages. Each page's
 * territories are split into sub-pages of GuildSiegeModel.NumOfPerPage. The top, middle and bottom
 * views are built with this window and redrawn through UpdateView or the event handlers.
 * curSelectIndex drives the bottom view, and curSelectPage flips the change-view button images. A
 * room-highlight effect is loaded once and then moved or hidden. Event handlers are registered in
 * Init, and receiving siege data opens the window if it is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndGuildSiege : WndBase
{
    /// <summary>
    /// Model holding both guilds' siege data, fetched once in Init.
    /// </summary>
    public GuildSiegeModel _model;

    private Button _btn_self_guild_fight_info;
    private Button _btn_close;
    private Button _btn_change_view;
    private GameObject _go_btn_change_view_self_guild;
    private GameObject _go_btn_change_view_enemy_guild;
    private GuildSiegeTopView _topView;
    private GuildSiegeBottomView _bottomView;
    private GuildSiegeMidView _midView;
    /// <summary>
    /// -1 means no territory is selected; the setter only accepts -1 up to TotalTerritoryCount - 1.
    /// </summary>
    private int _curSelectIndex = -1;
    private GuildSiegePage _curSelectPage;
    /// <summary>
    /// Separate sub-page indices per side, so switching sides keeps each side's position.
    /// </summary>
    private int _curSelfPage = 0;
    private int _curEnemyPage = 0;

    #region 选中特效相关
    private GameObject _selectEffect;
    private RectTransform _rt_selectEffect;
    private Vector2 _selectPos;
    private RectTransform _selectEffectRoot;
    /// <summary>
    /// Stops a second load from starting while the first is pending; the load callback fills
    /// _selectEffect, and the flag is not cleared.
    /// </summary>
    private bool isLoadingEffect = false;
    #endregion

    /// <summary>
    /// Deselecting only hides an effect that has already loaded; selecting either moves the
    /// existing effect or starts the single load.
    /// </summary>
    public void SelectRoom(bool select, Vector2 pos)
    {
        if (select)
        {
            _selectPos = pos;
            if (_selectEffect != null)
            {
                _rt_selectEffect.anchoredPosition = pos;
                if (!_selectEffect.activeSelf)
                {
                    _selectEffect.SetActive(true);
                }
            }
            else if (!isLoadingEffect)
            {
                isLoadingEffect = true;
                // The callback parents the loaded effect under the rooms root and places it at the
                // pos captured from this call.
                AddEffect("sfx/prefabs/ui_gongcheng_xuanzhong", "", pos, (go) =>
                 {
                     _selectEffect = go;
                     _rt_selectEffect = _selectEffect.GetComponent<RectTransform>();
                     _rt_selectEffect.SetParent(_selectEffectRoot);
                     _rt_selectEffect.anchoredPosition = pos;
                 });
            }
        }
        else
        {
            if (_selectEffect != null && _selectEffect.activeSelf)
            {
                _selectEffect.SetActive(false);
            }
        }
    }

    public int curSelectIndex
    {
        set
        {
            // Example: with TotalTerritoryCount 10, values -1 to 9 are accepted; 10 or -2 is
            // ignored and the old selection stays.
            if (value < -1 || value >= GetCurPageSiegeData().TotalTerritoryCount)
            {
                return;
            }
            _curSelectIndex = value;
            // Deselection hides the bottom view without redrawing it.
            if (value == -1)
            {
                _bottomView.isActive = false;
                return;
            }
            _bottomView.UpdateView(value);
            _bottomView.isActive = true;
        }
        get { return _curSelectIndex; }


    }


    public GuildSiegePage curSelectPage
    {
        set
        {
            // Does nothing before the window object exists or while it is hidden.
            if (CachedGo == null || !IsVisible)
            {
                return;
            }
            // Same page again skips the redraw.
            if (_curSelectPage == value)
            {
                return;
            }
            _curSelectPage = value;
            _midView.UpdateView();
            _bottomView.isActive = false;
            // The change button shows the image for the side not currently viewed.
            if (value == GuildSiegePage.Self)
            {
                _go_btn_change_view_self_guild.SetActive(false);
                _go_btn_change_view_enemy_guild.SetActive(true);
            }
            else
            {
                _go_btn_change_view_self_guild.SetActive(true);
                _go_btn_change_view_enemy_guild.SetActive(false);
            }
        }
        get { return _curSelectPage; }
    }

    /// <summary>
    /// Any page value other than Self returns the enemy data.
    /// </summary>
    public GuildSiegeData GetCurPageSiegeData()
    {
        if (curSelectPage == GuildSiegePage.Self)
        {
            return _model.SelfGuildSiegeData;
        }
        return _model.EnemyGuildSiegeData;
    }

    /// <summary>
    /// Reads and writes the sub-page field of the side currently viewed.
    /// </summary>
    public int CurSubPage
    {
        set
        {
            if (curSelectPage == GuildSiegePage.Self)
            {
                _curSelfPage = value;
            }
            else
            {
                _curEnemyPage = value;
            }
        }
        get
        {
            if (curSelectPage == GuildSiegePage.Self)
            {
                return _curSelfPage;
            }
            return _curEnemyPage;
        }
    }

    public int CurTotalSubPage
    {
        get
        {
            // Example: 25 territories at 10 per page gives ceil(2.5) = 3 sub-pages; the float cast
            // keeps 25 / 10 from truncating to 2.
            return Mathf.CeilToInt((float)GetCurPageSiegeData().TotalTerritoryCount / GuildSiegeModel.NumOfPerPage);
        }
    }


    /// <summary>
    /// Registers the model events here, once, instead of through a RegistEvents override.
    /// </summary>
    public override void Init()
    {
        _model = ModelManager.Get<GuildSiegeModel>();
        wndType = WndType.NeedBg;
        RegistEvent();
    }

    protected override void InitUI()
    {
        // The effect is parented under the rooms content, so its anchoredPosition is in the rooms'
        // space.
        _selectEffectRoot = GetGameObject("Mid/Scroll/Content/Rooms").GetComponent<RectTransform>();
        _btn_self_guild_fight_info = GetComponent<Button>("btn_self_guild_fight_info");
        _btn_self_guild_fight_info.onClick.AddListener(OnClickSelfGuildFightInfo);
        _btn_self_guild_fight_info.gameObject.AddMissingComponent<UIButton>();
        _btn_close = GetComponent<Button>("btn_close");
        _btn_close.onClick.AddListener(OnClickClose);
        _btn_change_view = GetComponent<Button>("btn_change_view");
        _btn_change_view.onClick.AddListener(OnClickChangeView);
        _btn_change_view.gameObject.AddMissingComponent<UIButton>();
        UIButton.Get(GetGameObject("btn_left"))._onClick = ClickLeft;
        UIButton.Get(GetGameObject("btn_right"))._onClick = ClickRight;
        _go_btn_change_view_self_guild = GetGameObject("btn_change_view/img_self_guild");
        _go_btn_change_view_enemy_guild = GetGameObject("btn_change_view/img_enemy_guild");
        _topView = new GuildSiegeTopView(GetGameObject("Top"), this);
        _topView.isActive = true;
        _bottomView = new GuildSiegeBottomView(GetGameObject("Bottom"), this);
        _bottomView.isActive = false;
        _midView = new GuildSiegeMidView(GetGameObject("Mid"), this);
        _midView.isActive = true;
    }

    /// <summary>
    /// Moves back one sub-page only above 0, clears the highlight effect and redraws the middle
    /// view; curSelectIndex is left unchanged.
    /// </summary>
    private void ClickLeft(GameObject go)
    {
        int index = CurSubPage;
        if (index > 0)
        {
            CurSubPage--;
            SelectRoom(false, Vector2.zero);
            _midView.UpdateView();
        }
    }

    private void ClickRight(GameObject go)
    {
        int index = CurSubPage;
        // Example: with 3 sub-pages the index runs 0 to 2, so the button stops at 2.
        if (index < CurTotalSubPage - 1)
        {
            CurSubPage++;
            SelectRoom(false, Vector2.zero);
            _midView.UpdateView();
        }
    }
    private void OnClickClose()
    {
        UIManager.Instance.HideWnd<WndGuildSiege>();
    }

    private void OnClickChangeView()
    {
        // 1 - value maps 0 to 1 and 1 to 0, toggling between the two page values whose integers
        // are 0 and 1.
        curSelectPage = (GuildSiegePage)(1 - (int)curSelectPage);
        _bottomView.isActive = false;
        SelectRoom(false, Vector2.zero);
    }

    /// <summary>
    /// Handlers stay registered while the window is hidden, so each one checks visibility or
    /// CachedGo itself.
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnReceiveGuildSiegeData, ReceiveGuildSiegeData);
        EventManager.Regist(EventEnum.OnUpdateGuildSiegeTopInfo, UpdateGuildSiegeTopInfo);
        EventManager.Regist(EventEnum.OnGuildMemberSiegeWarDataUpate, UpdateGuildMidBottomInfo);
        EventManager.Regist(EventEnum.OnGuildTerritoryDataUpdate, UpdateGuildMidBottomInfo);
    }

    private void ReceiveGuildSiegeData(object obj)
    {
        //当界面还未显示时打开界面
        if (!IsVisible)
        {
            UIManager.Instance.ShowWnd<WndGuildSiege>();
        }
        if (CachedGo == null)
        {
            return;
        }
        UpdateView();
    }

    private void UpdateGuildSiegeTopInfo(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        _topView.UpdateView();
    }

    private void UpdateGuildMidBottomInfo(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        _midView.UpdateView();
        // The bottom view is only redrawn while it is shown, using the current selection.
        if (_bottomView.isActive)
        {
            _bottomView.UpdateView(curSelectIndex);
        }
    }

    protected override void OnShow()
    {
        UpdateView();
    }

    /// <summary>
    /// Stops the top view's countdown, releases middle-view resources and closes the self-guild
    /// fight info window.
    /// </summary>
    protected override void OnHide()
    {
        if (_topView != null)
        {
            _topView.StopCount();
        }
        if (_midView != null)
        {
            _midView.OnDispose();
        }
        ViewManager.Get<WndGuildSiegeSelfGuildFightInfo>().IsVisible = false;
    }

    private void OnClickSelfGuildFightInfo()
    {
        WndGuildSiegeSelfGuildFightInfo subView= ViewManager.Get<WndGuildSiegeSelfGuildFightInfo>();
        // The button toggles the fight info window open or closed.
        subView.IsVisible = !subView.IsVisible;
    }

    private void UpdateView()
    {
        // Clamps both sub-page indices before the views read them.
        CheckPage();
        _topView.UpdateView();
        _midView.UpdateView();
        _bottomView.UpdateView(curSelectIndex);
    }

    private void CheckPage()
    {
        // Example: 25 territories at 10 per page gives m = 3, so a stored self page of 5 is
        // clamped to 2.
        int m = Mathf.CeilToInt((float)_model.SelfGuildSiegeData.TotalTerritoryCount / GuildSiegeModel.NumOfPerPage);
        _curSelfPage = Mathf.Clamp(_curSelfPage, 0, m - 1);
        int n = Mathf.CeilToInt((float)_model.EnemyGuildSiegeData.TotalTerritoryCount / GuildSiegeModel.NumOfPerPage);
        _curEnemyPage = Mathf.Clamp(_curEnemyPage, 0, n - 1);
    }
}
