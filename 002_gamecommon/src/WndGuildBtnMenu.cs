/*
 * Pops up an action menu for one guild member. ShowMenuList or ShowMenu stores the member data,
 * the button entries and a position, then requests that member's detail info. When
 * OnGetOtherPlayerInfo receives details for the same member, it may append a team entry and makes
 * the window visible. InitUI fills the header from both the member data and those details, builds
 * one button per entry, places the panel and sizes it. A button click runs its entry's callback
 * and usually closes the menu, a click outside the panel also closes it, and OnHide drops all
 * stored state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;

public class WndGuildBtnMenu : WndBase
{
    private const float TextHight = 103f;
    private const float BottomOffset = 25f;
    private RectTransform _rectTransform;

    private GameObject _girdGo;
    private GameObject _itemGo;

    private GuildSecondaryMenu _sMenu;

    private UnityEngine.UI.Image _headerIcon;
    private UnityEngine.UI.Image _careerIcon;
    private UnityEngine.UI.Text _nameText;
    private UnityEngine.UI.Text _stateText;
    private UnityEngine.UI.Text _IDText;

    /// <summary>
    /// Member passed to ShowMenu; it is cast to GuildMemberData for the header and for matching the
    /// detail reply, so other types do not work here.
    /// </summary>
    private object _data;
    /// <summary>
    /// This is the same list object the caller passed to ShowMenu, not a copy, so the team entry
    /// appended here and the Clear in OnHide both change the caller's list too.
    /// </summary>
    private List<MenuBtnInfo> _btnInfoList;
    /// <summary>
    /// Buttons kept in the same order as _btnInfoList, so OnItemClickHandler can map a button back
    /// to its entry by position.
    /// </summary>
    private List<SelectableBtn> _btnList = new List<SelectableBtn>();

    private Vector3 _pos = Vector3.zero;
    private SelectableBtn _currentBtn;

    private UnityEngine.UI.Image _background;

    /// <summary>
    /// Latest detail reply. It is replaced even by replies for other players, and UpdateInfos and
    /// the team entry read it without a null check.
    /// </summary>
    private OtherPlayerInfo _otherInfo = null;

    public override void Init()
    {
        base.Init();
        // Both handlers are registered once in Init rather than on show, so they stay subscribed
        // while the menu is hidden.
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        EventManager.Regist(EventEnum.OnGetOtherPlayerDetailInfo, OnGetOtherPlayerInfo);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _rectTransform = Util.GetComponent<RectTransform>(CachedGo, "");

        _girdGo = GetGameObject("grid");

        _itemGo = GetGameObject("grid/tempBtn");
        _itemGo.SetActive(false);

        // The second menu starts hidden and only appears through ShowSecondMenu.
        _sMenu = new GuildSecondaryMenu(null);
        _sMenu.gameObject = GetGameObject("secondMenu");
        _sMenu.isActive = false;

        _background = GetComponent<UnityEngine.UI.Image>("bg/mainBg");

        _careerIcon = GetComponent<UnityEngine.UI.Image>("roleInfoView/careerBtn/bg2");
        _headerIcon = GetComponent<UnityEngine.UI.Image>("roleInfoView/headerIcon");
        _nameText = GetComponent<UnityEngine.UI.Text>("roleInfoView/nameText");
        _stateText = GetComponent<UnityEngine.UI.Text>("roleInfoView/teamStateText");
        _IDText = GetComponent<UnityEngine.UI.Text>("roleInfoView/IDText");

        // The header and buttons are filled before sizing, because the height depends on how many
        // entries exist.
        UpdateInfos();
        UpdateBtns();
        _rectTransform.anchoredPosition = _pos;

        _rectTransform.sizeDelta = GetRectTransformSize();
    }

    private void OnGetOtherPlayerInfo(object obj)
    {
        // The reply is stored before the checks below, so a reply for a different player still
        // replaces _otherInfo.
        _otherInfo = obj as OtherPlayerInfo;
        if (_data == null)
        {
            return;
        }

        // Only a reply for the member this menu was opened for goes on; any other reply leaves the
        // menu hidden.
        if (_otherInfo.playerId != (_data as GuildMemberData).player_id)
        {
            return;
        }

        // An online member gets exactly one team entry: apply to their team when the local player
        // has none (team_id 0) and they have one, otherwise invite them. OnItemClickHandler
        // repeats this test to pick the callback argument.
        if (_otherInfo.isOnline)
        {
            int teamId = (int)RoleControl.SelfPlayerData.team_id;
            if (teamId == 0 && _otherInfo.teamId > 0)
            {
                _btnInfoList.Add(GuildUtil.GuildApplyTeamHandler);
            }
            else
            {
                _btnInfoList.Add(GuildUtil.GuildInviteTeamHandler);
            }
        }
        // Visibility waits for this reply, so the header is never built without detail info.
        IsVisible = true;
    }

    private Vector2 GetRectTransformSize()
    {
        // Base height 128 plus one cell row for every two entries, rounded up. For example, 5
        // entries with cellSize.y 50 give 128 + 50 * 3 = 278. The width is kept as it is.
        float height = 128 + (_girdGo.GetComponent<UnityEngine.UI.GridLayoutGroup>().cellSize.y * Mathf.CeilToInt(_btnInfoList.Count / 2f));
        return new Vector2(_rectTransform.sizeDelta.x, height);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _btnInfoList.Clear();
        _currentBtn = null;
        _data = null;

        if (_sMenu != null)
        {
            _sMenu.Clear();
        }

        Dispose();

    }

    private void MouseClickDownHandler(object obj)
    {
        // Acts only once the second menu has a background; Unity's object check also fails for a
        // destroyed one.
        if (_background != null && _sMenu != null && _sMenu.backGround)
        {
            // A click inside the main background, or inside the second menu's background while
            // that menu is showing, keeps the menu open; any other click hides it.
            if (RectTransformUtility.RectangleContainsScreenPoint(_background.rectTransform, Input.mousePosition, Main.Instance.UICamera)
                || _sMenu.isActive && RectTransformUtility.RectangleContainsScreenPoint(_sMenu.backGround.rectTransform, Input.mousePosition, Main.Instance.UICamera))
            {
                return;
            }

            IsVisible = false;
        }
    }

    private void UpdateBtns()
    {
        _btnList.Clear();
        // Without a prior ShowMenu there are no entries, so no buttons are made.
        if (_btnInfoList == null)
        {
            return;
        }

        for (int i = 0; i < _btnInfoList.Count; i++)
        {
            // Each button is cloned from the hidden template under the grid and carries the member
            // data.
            SelectableBtn btn = CreateBtn();
            btn.data = _data;
            btn.Text = _btnInfoList[i].text;
            btn.clickCallBack = OnItemClickHandler;
            _btnList.Add(btn);
        }
    }

    private SelectableBtn CreateBtn()
    {
        GameObject btnClone = UGUITools.AddChild(_girdGo, _itemGo);
        SelectableBtn btn = new SelectableBtn(btnClone);
        btn.isActive = true;
        return btn;
    }

    private void OnItemClickHandler(SelectableBtn btn)
    {
        // Clicking the already selected button again does nothing.
        if (_currentBtn == btn)
        {
            return;
        }

        if (_currentBtn != null)
        {
            _currentBtn.IsSelect = false;
        }

        _currentBtn = btn;

        // The entry is found by the button's position, matching the order in which UpdateBtns
        // built them.
        int _index = _btnList.IndexOf(btn);
        // An entry without a callback only closes the menu.
        if (_btnInfoList.Count < _index || _btnInfoList[_index].clickCallBack == null)
        {
            UIManager.Instance.HideWnd<WndGuildBtnMenu>();
            return;
        }

        // The team entry is recognized by its localized text (word 40200), not by a flag. Self
        // without a team and other in one passes the team id; otherwise the whole detail info is
        // passed.
        if (_btnInfoList[_index].text == LanguageManager.GetWord(40200))
        {
            int teamId = (int)RoleControl.SelfPlayerData.team_id;
            if (teamId == 0 && _otherInfo.teamId > 0)
            {
                _btnInfoList[_index].clickCallBack(_otherInfo.teamId);
            }
            else
            {
                _btnInfoList[_index].clickCallBack(_otherInfo);
            }
        }
        else
        {
            _btnInfoList[_index].clickCallBack(_data);
        }
        // Entries with notClose set leave the menu open after their callback.
        if (_btnInfoList[_index].notClose == false)
        {
            UIManager.Instance.HideWnd<WndGuildBtnMenu>();
        }
    }

    public void ShowMenu(object data, List<MenuBtnInfo> infoList, float x = 0, float y = 0)
    {
        // Requests the member's details by player_id; the window becomes visible only when
        // OnGetOtherPlayerInfo gets the matching reply.
        _data = data;
        _btnInfoList = infoList;
        _pos = new Vector3(x, y);
        //发送协议获取对方详细信息
        ModelManager.Get<FriendModel>().SendReqOtherDataRequest((data as game_common.net_msg.GuildMemberData).player_id);
    }

    public void UpdateInfos()
    {
        GuildMemberData memberData = _data as GuildMemberData;

        // The career icon arrives through a callback and may be set after this method returns.
        CareerUtil.GetCareerIconSprite(memberData.career, delegate(UnityEngine.Object obj, string p)
        {
            UGUITools.SetSprite(_careerIcon, obj as Sprite);
        });

        HeaderUtil.SetHeadIcon(_headerIcon, _otherInfo.headId);

        _nameText.text = memberData.name;
        _IDText.text = "ID :" + memberData.player_id;

        // Status text: online and in a team shows word 1000400 followed by the team size out of 3
        // (e.g. 2/3). Online without a team and offline each use their own word.
        if (_otherInfo.isOnline)
        {
            if (_otherInfo.teamId != 0)
            {
                _stateText.text = LanguageManager.GetWord(1000400) + _otherInfo.teamNum + "/3";
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1000866);
            }
        }
        else
        {
            _stateText.text = LanguageManager.GetWord(1000867);
        }
    }

    public void ShowSecondMenu(object data, List<MenuBtnInfo> infoList)
    {
        // A null or empty list leaves the second menu unchanged.
        if (infoList == null || infoList.Count == 0)
        {
            return;
        }
        _sMenu.SetBtnList(data, infoList);
        _sMenu.isActive = true;
    }

    public static void ShowMenuList(object data, List<MenuBtnInfo> infoList, float x = 0, float y = 0)
    {
        // Gets the window instance without showing it; visibility follows the detail reply.
        WndGuildBtnMenu wnd = UIManager.Instance.GetWndIntance<WndGuildBtnMenu>();
        wnd.ShowMenu(data, infoList, x, y);
    }

    public static void ShowSecondMenuList(object data, List<MenuBtnInfo> infoList)
    {
        // A second menu only opens while the main menu is visible.
        if (!ViewManager.Get<WndGuildBtnMenu>().IsVisible)
        {
            return;
        }
        ViewManager.Get<WndGuildBtnMenu>().ShowSecondMenu(data, infoList);
    }
}
