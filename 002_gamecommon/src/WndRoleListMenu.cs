/*
 * Shows a right-click style context menu for another player: a static ShowMenu call records the
 * target and position, then asks FriendModel for that player's details. When the details arrive
 * through OnGetOtherInfo (or are passed in directly), ShowMenuList fills _info, builds the
 * menuText and menuCallback tables for the current DisplayMenuType, and either shows the window or
 * refreshes its texts. InitUI turns the tables into buttons, OnShow fills the header texts and
 * places the window, and a click on a button runs its callback. The request state lives in static
 * fields shared by every call, and Dispose on hide clears _localData so late replies are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class WndRoleListMenu : WndBase
{
    /// <summary>
    /// Label for each menu item, filled by ShowMenuList and its Get...MenuText helpers; InitUI
    /// creates one button per entry. Dictionary.Add throws on a repeated key, so each item can be
    /// added only once per build.
    /// </summary>
    private Dictionary<RoleListMenuItem, string> menuText = new Dictionary<RoleListMenuItem, string>();
    /// <summary>
    /// Click action for each menu item, always filled with the same keys as menuText;
    /// MenuClickHandler looks up the selected button's item here, so a key missing from this table
    /// would throw on click.
    /// </summary>
    private Dictionary<RoleListMenuItem, System.Action> menuCallback = new Dictionary<RoleListMenuItem, System.Action>();
    /// <summary>
    /// Context chosen by the last ShowMenu call; it decides which Get...MenuText builder
    /// ShowMenuList runs.
    /// </summary>
    private static DisplayMenuType _currentType;
    /// <summary>
    /// Anchored position passed to the position overload of ShowMenu; used only when _isSetClickPos
    /// is false.
    /// </summary>
    private static Vector3 _pos;
    /// <summary>
    /// UI position of the mouse at the time of the ShowMenu call, used by SetViewPos when
    /// _isSetClickPos is true.
    /// </summary>
    private static Vector3 _clickPos;
    private static bool _isSetClickPos;
    /// <summary>
    /// Target of the pending request. ShowMenuList ignores any reply whose playerId differs from
    /// this, and Dispose sets it to null on hide.
    /// </summary>
    private static RoleListMenuInfo _localData;
    /// <summary>
    /// Item to pre-select when buttons are built. Only the first ShowMenu overload sets it, so the
    /// other overloads reuse whatever the last call left.
    /// </summary>
    private static RoleListMenuItem _defaultSelectMenuItem;

    private static Vector3 GetMouseClickPosition()
    {
        // Converts the current mouse screen position into UI coordinates with PositionUtil.
        var pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        return pos;
    }

    /// <summary>
    /// Menu opened at the mouse position: stores the context, marks click-positioning, and requests
    /// the player's details. Nothing is shown until the details reply reaches ShowMenuList.
    /// </summary>
    public static void ShowMenu(DisplayMenuType type, RoleListMenuInfo data, RoleListMenuItem defaultSelectBtnMenuItem = RoleListMenuItem.PrivateChat)
    {
        _currentType = type;
        _isSetClickPos = true;
        _localData = data;
        _defaultSelectMenuItem = defaultSelectBtnMenuItem;
        _clickPos = GetMouseClickPosition();
        ModelManager.Get<FriendModel>().SendReqOtherDataRequest(data.playerId);
    }

    /// <summary>
    /// Menu opened at a caller-given anchored position instead of the mouse; the default selected
    /// item is left as set by an earlier call.
    /// </summary>
    public static void ShowMenu(DisplayMenuType type, RoleListMenuInfo data, Vector3 pos)
    {
        _currentType = type;
        _isSetClickPos = false;
        _localData = data;
        _pos = pos;
        ModelManager.Get<FriendModel>().SendReqOtherDataRequest(data.playerId);
    }

    /// <summary>
    /// Used when the caller already holds the player's details. The menu is built and shown at once
    /// through ShowMenuList, and a fresh details request is still sent, which rebuilds the tables
    /// and refreshes the texts when it returns.
    /// </summary>
    public static void ShowMenu(DisplayMenuType type, RoleListMenuInfo data, OtherPlayerInfo otherInfo)
    {
        _currentType = type;
        _isSetClickPos = true;
        _localData = data;
        _clickPos = GetMouseClickPosition();
        // _localData must be set before this call, or ShowMenuList rejects the info as not
        // matching the pending target.
        UIManager.Instance.GetWndIntance<WndRoleListMenu>().ShowMenuList(otherInfo);
        ModelManager.Get<FriendModel>().SendReqOtherDataRequest(data.playerId);
    }

    /// <summary>
    /// Minimum own level needed to report a player, read in Init from const config 740003 with 100
    /// as the default.
    /// </summary>
    private int _selfCanReportLv;
    /// <summary>
    /// Minimum level the reported player must have, read from const config 740004 with 100 as the
    /// default.
    /// </summary>
    private int _theReporterLv;

    public override void Init()
    {
        base.Init();
        _selfCanReportLv = ConstManager.GetConstCfgIntValue(740003, 100);
        _theReporterLv = ConstManager.GetConstCfgIntValue(740004, 100);
        _friendModel = ModelManager.Get<FriendModel>();
        _roleModel = ModelManager.Get<RoleModel>();
        // Closes the menu on clicks outside it; the confirm dialogs below unregister this handler
        // while they are open.
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        // Details replies for the requested player arrive here and drive ShowMenuList.
        EventManager.Regist(EventEnum.OnGetOtherPlayerDetailInfo, OnGetOtherInfo);
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Buttons are rebuilt from menuText on every InitUI, so the list is emptied first to avoid
        // keeping old views.
        _menuBtnList.Clear();
        _mainBg = GetComponent<Image>("bg/mainBg");
        this._careerIcon = GetComponent<Image>("careerBtn/bg2");

        // Clicking the career icon opens a popup with the description of the shown player's career
        // config, looked up by _info.modelId.
        UIButton.Get(_careerIcon.gameObject)._onClick = delegate (GameObject gb)
        {
            var data = ConfigManager.GetConfig<ConfigCareerconfig>(_info.modelId);
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1000218), data.Descript, false);
        };
        // Top-left pivot makes the height change below grow the background downward from its top
        // edge.
        _mainBg.rectTransform.pivot = new Vector2(0f, 1f);
        _headerIcon = GetComponent<Image>("headerIcon");
        _headerFrame = GetComponent<Image>("headerFrame");
        _headerFrame.gameObject.SetActive(false);
        _nameText = GetComponent<Text>("nameText");
        _txtVipLv = GetComponent<Text>("txtVipLv");
        _stateText = GetComponent<Text>("stateInfoText");
        _IDText = GetComponent<Text>("IDText");
        _clubText = GetComponent<Text>("clubText");
        _fightValueText = GetComponent<Text>("fightValueText");
        _acheiveText = GetComponent<Text>("acheiveText");
        _mateText = GetComponent<Text>("mateText");
        _lvText = GetComponent<Text>("lvText");
        _imgOnceName = GetComponent<Image>("imgOnceName");
        UIButton.Get(_imgOnceName.gameObject)._onClick = ImgOnceNameBtnClickHandler;
        _gridGo = GetGameObject("grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _tempBtnGo = GetGameObject("grid/tempBtn");

        _beizhuBtn = GetComponent<Image>("beizhuBtn");
        UIButton.Get(_beizhuBtn.gameObject)._onClick = (GameObject GB) =>
        {
            UIManager.Instance.GetWndIntance<WndChangeNickName>().Show(_info.playerId, _info.name);
        };
        if( ! ModelManager.Get<FriendModel>().friendItemInfoList.FriendsItemInfoList.ContainsKey(_info.playerId))
        {
            _beizhuBtn.gameObject.SetActive(false);
        }
        else
        {
            _beizhuBtn.gameObject.SetActive(false);
        }

        // One button per menuText entry, cloned from the template under the grid.
        foreach (var kv in menuText)
        {
            var go = UGUITools.AddChild(_gridGo, _tempBtnGo);
            CreateMenuItem(go, kv.Key, kv.Value);
        }
        // Selects the button matching _defaultSelectMenuItem; the loop stops at the first match.
        for (var i = 0; i < _menuBtnList.Count; i++)
        {
            var menu = _menuBtnList[i];
            if (menu.MenuItem == _defaultSelectMenuItem)
            {
                _curSelectedMenuBtn = _menuBtnList[i];
                _curSelectedMenuBtn.Selected(true);
                break;
            }
        }
        if (null != _menuBtnList[0])
        {
            // Falls back to the first button when the default item is not in this menu, for
            // example when PrivateChat was not added.
            if (_curSelectedMenuBtn == null)
            {
                _curSelectedMenuBtn = _menuBtnList[0];
                _curSelectedMenuBtn.Selected(true);
            }
            // Background height is the header height plus one button height per row of two plus
            // 175. Example: header 100, button 60 and five buttons give ceil(2.5) = 3 rows, so 100
            // + 180 + 175 = 455.
            float height = _headerIcon.rectTransform.rect.height + _menuBtnList[0].Height * Mathf.Ceil(_menuBtnList.Count / 2f) + 175;
            _mainBg.rectTransform.sizeDelta = new Vector2(_mainBg.rectTransform.rect.width, height);
        }
    }
    private OtherPlayerInfo _otherPlayerInfo;
    /// <summary>
    /// Handler for OnGetOtherPlayerDetailInfo; payloads that are not OtherPlayerInfo are ignored.
    /// </summary>
    private void OnGetOtherInfo(object obj)
    {
        var info = obj as OtherPlayerInfo;
        if (null != info)
        {
            ShowMenuList(info);
        }
    }

    private Image _mainBg;

    private Image _headerIcon;

    private Image _headerFrame;

    private Image _careerIcon;

    private Text _nameText;

    private Text _txtVipLv;

    private Text _stateText;

    private Text _IDText;

    private Text _clubText;

    private Text _fightValueText;

    private Text _acheiveText;

    private Text _mateText;

    private Text _lvText;

    private Image _beizhuBtn;

    private Image _imgOnceName;
    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GameObject _tempBtnGo;
    private Vector3 v1 = new Vector3(37f, -87f, 0f);
    private Vector3 v2 = new Vector3(37f, -102f, 0f);
    private int _sendPrivateLv = 100;
    private ConfigConstconfig _sendPrivateChatLvCfg;

    /// <summary>
    /// Places the window either relative to the stored mouse position or at the given anchored
    /// position, keeping the background within the screen.
    /// </summary>
    private void SetViewPos()
    {
        if (_isSetClickPos)
        {
            var maxWidth = _mainBg.rectTransform.rect.width;
            var maxHeight = _mainBg.rectTransform.rect.height;
            // maxOffset is how much the background is taller than 478, and it is added back to the
            // y so the window is placed by its background size.
            var maxOffset = maxHeight - 478f;
            var screenX = _clickPos.x;
            var screenY = _clickPos.y;
            // Keeps the right edge on screen. Example: Screen.width 1280, background width 300,
            // click x 1100 gives 1400 > 1280, so x becomes 980.
            if (screenX + maxWidth > Screen.width)
            {
                screenX = Screen.width - maxWidth;
            }

            // When the background would pass the bottom edge, y becomes maxOffset alone; otherwise
            // the menu hangs below the click. Example: height 500 gives maxOffset 22; click y 400
            // gives y 22, click y 700 gives 700 - 500 + 22 = 222.
            if ((screenY - maxHeight) < 0f)
            {
                screenY = maxOffset;
            }
            else
            {
                screenY = screenY - maxHeight + maxOffset;
            }

            Vector2 vec1 = new Vector2(screenX, screenY);
            Vector3 vec2;
            // Turns the adjusted screen point into a world position through the UI camera and
            // moves the window there.
            RectTransformUtility.ScreenPointToWorldPointInRectangle(this._rectTransform, vec1,
                Main.Instance.UICamera, out vec2);
            this._rectTransform.position = vec2;
            return;
        }

        var rectTransform = _mainBg.rectTransform;
        var position = _pos;
        // marginX and marginY are the margins between the window rect and its background, so the clamped
        // position keeps the whole background on screen.
        var marginX = this._rectTransform.rect.width - rectTransform.rect.width;
        var marginY = this._rectTransform.rect.height - rectTransform.rect.height;
        // The stored position is lowered by the vertical margin before clamping.
        position.y -= marginY;
        // Clamps against the UI design size from GlobalDefine, using the background's width and
        // height; the check uses the unadjusted _pos.
        if (_pos.x + rectTransform.rect.width > GlobalDefine.UI_WIDTH)
        {
            position.x = GlobalDefine.UI_WIDTH - rectTransform.rect.width - marginX;
        }
        if (_pos.y + rectTransform.rect.height > GlobalDefine.UI_HEIGHT)
        {
            position.y = GlobalDefine.UI_HEIGHT - rectTransform.rect.height - marginY;
        }
        this._rectTransform.anchoredPosition = position;
    }

    private void CreateMenuItem(GameObject go, RoleListMenuItem menuItem, string name)
    {
        // Wraps the cloned button with its item and label, and routes its click to
        // MenuClickHandler.
        RoleMenuBtnView menuBtnView = new RoleMenuBtnView(go, menuItem, name);
        menuBtnView.OnClick = MenuClickHandler;
        _menuBtnList.Add(menuBtnView);
    }

    private RoleMenuBtnView _curSelectedMenuBtn;

    /// <summary>
    /// Moves the selected highlight from the old button to the clicked one, then runs that item's
    /// callback from menuCallback.
    /// </summary>
    private void MenuClickHandler(RoleMenuBtnView menuBtnView)
    {
        if (null != _curSelectedMenuBtn)
        {
            _curSelectedMenuBtn.Selected(false);
        }
        _curSelectedMenuBtn = menuBtnView;
        _curSelectedMenuBtn.Selected(true);
        menuCallback[_curSelectedMenuBtn.MenuItem]();
    }

    /// <summary>
    /// Ignores clicks when the window object does not exist; otherwise a click inside the
    /// background keeps the menu open and any other click hides it.
    /// </summary>
    private void MouseClickDownHandler(object data)
    {
        if (CachedGo == null)
        {
            return;
        }
        if (null != _mainBg && _mainBg.transform != null)
        {
            // Tested against the raw mouse screen position through the UI camera, so it matches
            // what the player sees.
            bool containPointer = RectTransformUtility.RectangleContainsScreenPoint(this._mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (containPointer)
            {
                return;
            }
            IsVisible = false;
        }
    }

    private List<RoleMenuBtnView> _menuBtnList = new List<RoleMenuBtnView>();

    /// <summary>
    /// Texts are filled before positioning, which reads the background size set up in InitUI.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        UpdateTexts();
        SetViewPos();
    }

    private RoleListMenuInfo _info;


    private FriendModel _friendModel;
    private RoleModel _roleModel;

    /// <summary>
    /// Fills the header from _info and _otherPlayerInfo; both must have been set by ShowMenuList
    /// before this runs.
    /// </summary>
    private void UpdateTexts()
    {
        // The career icon is loaded through a callback, so the sprite may appear after the rest of
        // the texts.
        CareerUtil.GetCareerIconSprite(_info.career, (obj, p)=>
        {
            UGUITools.SetSprite(_careerIcon, obj as Sprite);
        });
        HeaderUtil.SetHeadIcon(_headerIcon, _info.headId, ImageShape.Square);
        // A headerFrame of 0 means no frame, and the frame image is hidden.
        if (_info.headerFrame != 0)
        {
            _headerFrame.gameObject.SetActive(true);
            HeaderUtil.SetRoleHeadBg(_headerFrame, _info.headerFrame);
        }
        else
        {
            _headerFrame.gameObject.SetActive(false);
        }
        ConfigCareerconfig config = ConfigManager.GetConfig<ConfigCareerconfig>(_info.modelId);

        // Fight value, level, mate, guild and team come from _otherPlayerInfo, while name, VIP and
        // online state come from _info.
        _fightValueText.text =LanguageManager.GetWord(1001842) + _otherPlayerInfo.fightPoint;
        _nameText.text = _info.name;
        if (_info.vipLv > 0)
        {
            _txtVipLv.gameObject.SetActive(true);
            _txtVipLv.text = "V"+_info.vipLv;
        }
        else
        {
            _txtVipLv.gameObject.SetActive(false);
        }

        // Lays out name, VIP tag and the once-name icon left to right. Example: name
        // preferredWidth 80 gives width 85; with name x 10 the VIP tag goes to x 95; VIP width 20
        // puts the icon at 95 + 20 + 5 = 120. With no VIP the icon sits at x 95.
        float nameWidth = _nameText.preferredWidth + 5;
        UIUtil.SetWidth(_nameText.rectTransform, nameWidth);
        float vipPx = _nameText.rectTransform.anchoredPosition.x + nameWidth;
        float vipPy = _txtVipLv.rectTransform.anchoredPosition.y;

        _txtVipLv.rectTransform.anchoredPosition = new Vector2(vipPx, vipPy);
        float onceNamePx;
        if (_info.vipLv > 0)
        {
            onceNamePx = vipPx + _txtVipLv.preferredWidth + 5;
        }
        else
        {
            onceNamePx = vipPx;
        }

        float onceNamePy = _imgOnceName.rectTransform.anchoredPosition.y;
        _imgOnceName.rectTransform.anchoredPosition = new Vector2(onceNamePx, onceNamePy);



        _lvText.text = "Lv." + _otherPlayerInfo.level;
        _IDText.text = "ID :" + _info.playerId;
        // An empty mate or guild name switches to the "none" word instead of the labelled name.
        _mateText.text = _otherPlayerInfo.mateName != "" ? LanguageManager.GetWord(1001843) + _otherPlayerInfo.mateName : LanguageManager.GetWord(1001844);
        _clubText.text = _otherPlayerInfo.guildName != "" ? LanguageManager.GetWord(1001845) + _otherPlayerInfo.guildName : LanguageManager.GetWord(1001846); 

        // Online players show team size out of 3 when in a team, otherwise the career name when
        // the career config exists, otherwise a fallback word; offline players show the career
        // name or a different fallback word.
        if (_info.isOnLine)
        {
            if (_otherPlayerInfo.teamId != 0)
            {
                _stateText.text = LanguageManager.GetWord(1001847) + _otherPlayerInfo.teamNum + "/3";
            }
            else if (null != config)
            {
                _stateText.text = LanguageManager.GetWord(1001848) + CareerUtil.GetCareerName(_info.career, _info.transferLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1000866);
            }
        }
        else
        {
            if (null != config)
            {
                _stateText.text = CareerUtil.GetCareerName(_info.career, _info.transferLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1000867);
            }
        }
    }

    /// <summary>
    /// Builds the menu for a details reply. The reply is dropped when no request is pending or it
    /// is for another player, so out-of-date replies do not replace the current target.
    /// </summary>
    public void ShowMenuList(OtherPlayerInfo info)
    {
        if(_localData == null || _localData != null && _localData.playerId != info.playerId)
        {
            return;
        }
        // _info is taken from _localData and then overwritten with the fresh details, so the later
        // handlers act on the latest server data.
        _info = _localData;
        _info.career = info.career;
        _info.lvl = info.level;
        _info.modelId = info.modelId;
        _info.headId = info.headId;
        _info.name = info.name;
        _info.playerId = info.playerId;
        // Friend relation comes from the local friend list, not from the reply; it decides which
        // friend items are offered.
        _info.friendType = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(_info.playerId);
        _info.isOnLine = info.isOnline;
        _info.canObserver = info.canObserver;
        _info.achievementPoint = info.achievementPoint;
        _info.transferLevel = info.transferLevel;
        _info.vipLv = info.vipLv;
        _info.headerFrame = info.headerFrame;
        _otherPlayerInfo = info;

        // Both tables are rebuilt from scratch on each reply, so items from an earlier target or
        // context never linger.
        menuText.Clear();
        menuCallback.Clear();

        // Every context except Enemy starts with the review item.
        if (WndRoleListMenu._currentType != DisplayMenuType.Enemy)
            {
            menuText.Add(RoleListMenuItem.ReviewPlayer, LanguageManager.GetWord(1001031));
            menuCallback.Add(RoleListMenuItem.ReviewPlayer, ReviewPlayerDetail);
        }
        // Chat and Friend share the same builder; a DisplayMenuType not listed here gets only the
        // review and report items.
        switch (WndRoleListMenu._currentType)
        {
            case DisplayMenuType.Chat:
                GetFriendMenuText();
                break;
            case DisplayMenuType.Friend:
                GetFriendMenuText();
                break;
            case DisplayMenuType.Rank:
                GetRankMenuText();
                break;
            case DisplayMenuType.Scene:
                GetSceneMenuText();
                break;
            case DisplayMenuType.Marry:
                GetMarryMenuText();
                break;
            case DisplayMenuType.Enemy:
                GetEnemyMenuText();
                break;
        }

        // Report is added last for every context.
        menuText.Add(RoleListMenuItem.ReportPersoner, LanguageManager.GetWord(1001607));
        menuCallback.Add(RoleListMenuItem.ReportPersoner, ReportPersonerClickHandler);
        // A hidden window is shown, which runs InitUI and OnShow; an already visible one only
        // refreshes its texts.
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            UpdateTexts();
        }
    }

    private void GetMarryMenuText()
    {
        // A Lua hook returning 1 replaces the C# build of this menu; the _1 hook is called after
        // the C# items are added.
        if (Util.CheckLuaFunc("WndRoleListMenu:GetMarryMenuText_0") == 1)
        {
            return;
        }
        menuText.Add(RoleListMenuItem.InviteMarry,"邀请结婚");
        menuCallback.Add(RoleListMenuItem.InviteMarry, InviteMarryClickHandler);
        Util.CheckLuaFunc("WndRoleListMenu:GetMarryMenuText_1");
    }

    private void GetEnemyMenuText()
    {
        if (Util.CheckLuaFunc("WndRoleListMenu:GetEnemyMenuText_0") == 1)
        {
            return;
        }
        // The remove-enemy item appears only for players in the enemy list.
        if (_friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_info.playerId))
        {
            menuText.Add(RoleListMenuItem.RemoveEnemy, LanguageManager.GetWord(750012));
            menuCallback.Add(RoleListMenuItem.RemoveEnemy, RemoveEnemyListClickHandler);
        }
        Util.CheckLuaFunc("WndRoleListMenu:GetEnemyMenuText_1");
    }

    private void GetRankMenuText()
    {
        if (Util.CheckLuaFunc("WndRoleListMenu:GetRankMenuText_0") == 1)
        {
            return;
        }
        // Blacklisted players get add-friend and a remove-from-blacklist item; on a cross server
        // nothing is added here.
        if (_info != null&&_info.friendType == FriendType.BlackList)
        {
            if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
                menuText.Add(RoleListMenuItem.AddBlackList, LanguageManager.GetWord(1001037));
                menuCallback.Add(RoleListMenuItem.AddBlackList, RemoveBlackListClickHandler);
            }
        }
        else if (_info != null && RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
        {
            // Non-blacklisted players get private chat, plus add-friend for strangers, or
            // remove-friend and send for friends.
            menuText.Add(RoleListMenuItem.PrivateChat, LanguageManager.GetWord(1001849));
            menuCallback.Add(RoleListMenuItem.PrivateChat, PrivateChatClickHandler);
            if (_info != null && (_info.friendType == FriendType.Stranger))
            {
                menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
            }
            if (_info != null && (_info.friendType == FriendType.MyFriend))
            {
                menuText.Add(RoleListMenuItem.RemoveFriend, LanguageManager.GetWord(1001850));
                menuCallback.Add(RoleListMenuItem.RemoveFriend, RemoveFriendClickHandler);

                menuText.Add(RoleListMenuItem.Send, LanguageManager.GetWord(1000235));
                menuCallback.Add(RoleListMenuItem.Send, SendClickHandler);
            }
        }
        // Remove-enemy is offered whatever the friend relation, but only off a cross server.
        if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
        {
            if (_friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_info.playerId))
            {
                menuText.Add(RoleListMenuItem.RemoveEnemy, LanguageManager.GetWord(750012));
                menuCallback.Add(RoleListMenuItem.RemoveEnemy, RemoveEnemyListClickHandler);
            }
        }
        Util.CheckLuaFunc("WndRoleListMenu:GetRankMenuText_1");
    }

    private void GetFriendMenuText()
    {
        if (Util.CheckLuaFunc("WndRoleListMenu:GetFriendMenuText_0") == 1)
        {
            return;
        }
        // Same blacklist branch as the rank menu: add-friend and remove-from-blacklist only.
        if (_info.friendType == FriendType.BlackList)
        {
            if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
                menuText.Add(RoleListMenuItem.AddBlackList, LanguageManager.GetWord(1001037));
                menuCallback.Add(RoleListMenuItem.AddBlackList, RemoveBlackListClickHandler);
            }
        }
        else
        {
            // Messaging and friend management need a local, non-cross-server session.
            if(RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.SendMessage, LanguageManager.GetWord(1001851));
                menuCallback.Add(RoleListMenuItem.SendMessage, SendMessageClickHandler);

                if (_info != null && _info.friendType == FriendType.MyFriend)
                {
                    menuText.Add(RoleListMenuItem.Send, LanguageManager.GetWord(1001852));
                    menuCallback.Add(RoleListMenuItem.Send, SendClickHandler);
                    menuText.Add(RoleListMenuItem.RemoveFriend, LanguageManager.GetWord(1001850));
                    menuCallback.Add(RoleListMenuItem.RemoveFriend, RemoveFriendClickHandler);
                }
                if (_info != null && _info.friendType == FriendType.Stranger && !RoleControl.SelfData.isInCrossServer)
                {
                    menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                    menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
                }
            }
            // Team and guild items need the target to be online.
            if (_info.isOnLine)
            {
                // Self team id 0 with the target in a team offers applying to the target's team;
                // otherwise inviting the target. Both items use word 40200 and are hidden in the
                // who-is-king match scene.
                var teamid = (int) RoleControl.SelfPlayerData.team_id;
                if (!SceneControl.IsInGuildBattleScene)
                {
                    if (teamid == 0 && _otherPlayerInfo.teamId > 0)
                    {
                        if (!SceneControl.IsInWhoIsKingMatchScene)
                        {
                            menuText.Add(RoleListMenuItem.ApplyTeam, LanguageManager.GetWord(40200));
                            menuCallback.Add(RoleListMenuItem.ApplyTeam, ApplyTeamClickHandler);
                        }

                    }
                    else
                    {
                        if (!SceneControl.IsInWhoIsKingMatchScene)
                        {
                            menuText.Add(RoleListMenuItem.InviteTeam, LanguageManager.GetWord(40200));
                            menuCallback.Add(RoleListMenuItem.InviteTeam, InviteTeamClickHandler);
                        }
                    }
                }
                else
                {
                    // Inside a guild battle, team items are offered only when GuildBattleModel
                    // allows teaming with this player.
                    if (ModelManager.Get<GuildBattleModel>().CheckCanTeam(_otherPlayerInfo.playerId))
                    {
                        if (teamid == 0 && _otherPlayerInfo.teamId > 0)
                        {
                            if (!SceneControl.IsInWhoIsKingMatchScene)
                            {
                                menuText.Add(RoleListMenuItem.ApplyTeam, LanguageManager.GetWord(40200));
                                menuCallback.Add(RoleListMenuItem.ApplyTeam, ApplyTeamClickHandler);
                            }

                        }
                        else
                        {
                            if (!SceneControl.IsInWhoIsKingMatchScene)
                            {
                                menuText.Add(RoleListMenuItem.InviteTeam, LanguageManager.GetWord(40200));
                                menuCallback.Add(RoleListMenuItem.InviteTeam, InviteTeamClickHandler);
                            }
                        }
                    }
                }
                if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
                {
                        // Guild item: invite when only self is in a guild, apply when only the
                        // target is; when both or neither are in one, nothing is added.
                        if (ModelManager.Get<GuildModel>().IsInGuildByGuildId() && _otherPlayerInfo.guildId == 0)
                        {
                            menuText.Add(RoleListMenuItem.InviteClub, LanguageManager.GetWord(1001853));
                            menuCallback.Add(RoleListMenuItem.InviteClub, InviteClubClickHandler);
                        }
                        else if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId() && _otherPlayerInfo.guildId != 0)
                        {
                            menuText.Add(RoleListMenuItem.ApplyClub, LanguageManager.GetWord(1001854));
                            menuCallback.Add(RoleListMenuItem.ApplyClub, ApplyClubClickHandler);
                        }
                }
            }
            // Blacklisting is offered to any non-blacklisted player off a cross server.
            if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.AddBlackList, LanguageManager.GetWord(1001036));
                menuCallback.Add(RoleListMenuItem.AddBlackList, AddBlackListClickHandler);
            }
        }
        if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
        {
            if (_friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_info.playerId))
            {
                menuText.Add(RoleListMenuItem.RemoveEnemy, LanguageManager.GetWord(750012));
                menuCallback.Add(RoleListMenuItem.RemoveEnemy, RemoveEnemyListClickHandler);
            }
        }
        Util.CheckLuaFunc("WndRoleListMenu:GetFriendMenuText_1");
    }

    /// <summary>
    /// Scene menu: like the friend menu, but adds a PvP challenge, skips team items inside battle
    /// scenes, and allows team items in boss scenes.
    /// </summary>
    private void GetSceneMenuText()
    {
        if (Util.CheckLuaFunc("WndRoleListMenu:GetSceneMenuText_0") == 1)
        {
            return;
        }
        if (_info.friendType == FriendType.BlackList)
        {
            if (RoleControl.SelfData !=null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
                menuText.Add(RoleListMenuItem.AddBlackList, LanguageManager.GetWord(1001037));
                menuCallback.Add(RoleListMenuItem.AddBlackList, RemoveBlackListClickHandler);
            }
        }
        else
        {
            if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.SendMessage, LanguageManager.GetWord(1001851));
                menuCallback.Add(RoleListMenuItem.SendMessage, SendMessageClickHandler);

                if (_info != null && _info.friendType == FriendType.MyFriend)
                {
                    menuText.Add(RoleListMenuItem.Send, LanguageManager.GetWord(1001852));
                    menuCallback.Add(RoleListMenuItem.Send, SendClickHandler);
                    menuText.Add(RoleListMenuItem.RemoveFriend, LanguageManager.GetWord(1001850));
                    menuCallback.Add(RoleListMenuItem.RemoveFriend, RemoveFriendClickHandler);
                }
                if (_info != null && _info.friendType == FriendType.Stranger)
                {
                    menuText.Add(RoleListMenuItem.AddFriend, LanguageManager.GetWord(1000895));
                    menuCallback.Add(RoleListMenuItem.AddFriend, AddFriendClickHandler);
                }
            }
            int tid = (int)RoleControl.SelfPlayerData.team_id;
            if (_info.isOnLine)
            {
                // Outside battle scenes the normal team rules apply; inside a guild battle they
                // also need CheckCanTeam.
                if (!SceneControl.IsInBattleScene)
                {
                    if (!SceneControl.IsInGuildBattleScene)
                    {
                        var teamid = (int)RoleControl.SelfPlayerData.team_id;
                        if (teamid == 0 && _otherPlayerInfo.teamId > 0)
                        {
                            if (!SceneControl.IsInWhoIsKingMatchScene)
                            {
                                menuText.Add(RoleListMenuItem.ApplyTeam, LanguageManager.GetWord(40200));
                                menuCallback.Add(RoleListMenuItem.ApplyTeam, ApplyTeamClickHandler);
                            }

                        }
                        else
                        {
                            if (!SceneControl.IsInWhoIsKingMatchScene)
                            {
                                menuText.Add(RoleListMenuItem.InviteTeam, LanguageManager.GetWord(40200));
                                menuCallback.Add(RoleListMenuItem.InviteTeam, InviteTeamClickHandler);
                            }
                        }

                        // The PvP challenge is offered only outside battle, guild battle,
                        // cross-server and who-is-king scenes.
                        if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer && !SceneControl.IsInWhoIsKingMatchScene)
                        {
                            menuText.Add(RoleListMenuItem.SinglePvp, LanguageManager.GetWord(1001855));
                            menuCallback.Add(RoleListMenuItem.SinglePvp, SinglePvpClickHandler);
                        }
                        // Lazily fills GlobalDefine.ChessLV from the minimum level of daily
                        // activity config 35 when it is still 0; if the config is missing it stays
                        // 0.
                        if (GlobalDefine.ChessLV == 0)
                        {
                            var channels = ConfigManager.GetConfig<ConfigDailyactivites>(35);
                            if (channels != null)
                                GlobalDefine.ChessLV = channels.MinLevel;
                        }

                    }
                    else
                    {
                        if (ModelManager.Get<GuildBattleModel>().CheckCanTeam(_otherPlayerInfo.playerId))
                        {
                            var teamid = (int)RoleControl.SelfPlayerData.team_id;
                            if (teamid == 0 && _otherPlayerInfo.teamId > 0)
                            {
                                if (!SceneControl.IsInWhoIsKingMatchScene)
                                {
                                    menuText.Add(RoleListMenuItem.ApplyTeam, LanguageManager.GetWord(40200));
                                    menuCallback.Add(RoleListMenuItem.ApplyTeam, ApplyTeamClickHandler);
                                }
                            }
                            else
                            {
                                if (!SceneControl.IsInWhoIsKingMatchScene)
                                {
                                    menuText.Add(RoleListMenuItem.InviteTeam, LanguageManager.GetWord(40200));
                                    menuCallback.Add(RoleListMenuItem.InviteTeam, InviteTeamClickHandler);
                                }
                            }
                        }
                    }

                }
                // In inter-server boss, world boss and world boss home scenes, fight modes 0 and 1
                // get the team apply or invite item without the who-is-king check.
                if (ModelManager.Get<InterServiceBossModel>().IsInInterServiceBossBattleScene() || ModelManager.Get<WorldBossModel>().IsInWorldBossBattleScene() || ModelManager.Get<WorldBossModel>().IsInWorldBossHomeBattleScene())
                {

                    if (RoleControl.MainRole.GetFightMode() == 0u || RoleControl.MainRole.GetFightMode() == 1u)
                    {
                        var teamid = (int)RoleControl.SelfPlayerData.team_id;
                        if (teamid == 0 && _otherPlayerInfo.teamId > 0)
                        {
                            menuText.Add(RoleListMenuItem.ApplyTeam, LanguageManager.GetWord(40200));
                            menuCallback.Add(RoleListMenuItem.ApplyTeam, ApplyTeamClickHandler);
                        }
                        else
                        {
                            menuText.Add(RoleListMenuItem.InviteTeam, LanguageManager.GetWord(40200));
                            menuCallback.Add(RoleListMenuItem.InviteTeam, InviteTeamClickHandler);
                        }
                    }

                }

                if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
                {
                        if (ModelManager.Get<GuildModel>().IsInGuildByGuildId() && _otherPlayerInfo.guildId == 0)
                        {
                            menuText.Add(RoleListMenuItem.InviteClub, LanguageManager.GetWord(1001853));
                            menuCallback.Add(RoleListMenuItem.InviteClub, InviteClubClickHandler);
                        }
                        else if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId() && _otherPlayerInfo.guildId != 0)
                        {
                            menuText.Add(RoleListMenuItem.ApplyClub, LanguageManager.GetWord(1001854));
                            menuCallback.Add(RoleListMenuItem.ApplyClub, ApplyClubClickHandler);
                        }
                }

            }
            // Blacklisting and enemy removal need a non-cross-server session.
            if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
            {
                menuText.Add(RoleListMenuItem.AddBlackList, LanguageManager.GetWord(1001036));
                menuCallback.Add(RoleListMenuItem.AddBlackList, AddBlackListClickHandler);

                if (_friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_info.playerId))
                {
                    menuText.Add(RoleListMenuItem.RemoveEnemy, LanguageManager.GetWord(750012));
                    menuCallback.Add(RoleListMenuItem.RemoveEnemy, RemoveEnemyListClickHandler);
                }
            }
        }
        Util.CheckLuaFunc("WndRoleListMenu:GetSceneMenuText_1");
    }

    /// <summary>
    /// Builds a FriendItemInfo from _info and opens a chat with the player in the friend window,
    /// then closes the menu.
    /// </summary>
    private void PrivateChatClickHandler()
    {
        FriendItemInfo info = new FriendItemInfo();
        info.friendStruct.career = _info.career;
        info.friendStruct.lvl = _info.lvl;
        info.friendStruct.name = _info.name;
        info.friendStruct.playerid = _info.playerId;
        info.friendStruct.isonline = _info.isOnLine ? 1 : 0;
        info.friendStruct.modelid = _info.modelId;
        info.friendStruct.head_id = _info.headId;

        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(info);
        IsVisible = false;
    }

    private void LookInfoClickHandler()
    {
        Log.LogNormal("LookInfoClickHandler");
        IsVisible = false;
    }

    private void AddFriendClickHandler()
    {

        // Adding a blacklisted player asks for confirmation first; cancelling does nothing and
        // leaves the menu open.
        if (ModelManager.Get<FriendModel>().friendItemInfoList.BlackItemInfoList.ContainsKey(_info.playerId))
        {
            UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo
                (
                    "", LanguageManager.GetWord(1001093),
                    () =>
                    {
                        ModelManager.Get<FriendModel>().AddFriendRequest(_info.playerId);
                        IsVisible = false;
                    },
                    () =>
                    {
                    }
                );
        }
        else
        {
            ModelManager.Get<FriendModel>().AddFriendRequest(_info.playerId);
            IsVisible = false;
        }
    }

    /// <summary>
    /// Refused inside a battle scene with a tip; otherwise sends the PvP request with the player id
    /// cast to int.
    /// </summary>
    private void SinglePvpClickHandler()
    {
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001857));
            return;
        }
        ModelManager.Get<RoleModel>().MsgRequestPlayerPkOther((int)_info.playerId);
        IsVisible = false;
    }
    /// <summary>
    /// Observing is refused while following in a team or inside a battle scene, each with its own
    /// tip.
    /// </summary>
    private void ObserverClickHandler()
    {

        ModelManager.Get<TeamModel> ();
        if (TeamModel.IsFloowInTeam) {
            QuickTips.ShowMsg (LanguageManager.GetWord(1001858));
            return;
        }
        if (SceneControl.IsInBattleScene){
            QuickTips.ShowMsg (LanguageManager.GetWord(1001859));
            return;
        }
        ModelManager.Get<RoleModel>().MsgRequestObserver((int)_info.playerId);
        IsVisible = false;
    }

    /// <summary>
    /// Same guards as observing, then asks ChessGameModel to check the player's chess game by
    /// _info.chess_uid.
    /// </summary>
    private void ObserverChessClickHandler()
    {
        ModelManager.Get<TeamModel>();
        if (TeamModel.IsFloowInTeam)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001858));
            return;
        }
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001859));
            return;
        }
        ModelManager.Get<ChessGameModel>().CheckChessRequest((int)_info.playerId, _info.chess_uid, 1);
        IsVisible = false;
    }

    /// <summary>
    /// Chess invite with the same two guards but different tip words.
    /// </summary>
    private void InviteChessClickHandler()
    {
        ModelManager.Get<TeamModel>();
        if (TeamModel.IsFloowInTeam)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001860));
            return;
        }
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001861));
            return;
        }
        ModelManager.Get<ChessGameModel>().InviteChessRequest((int)_info.playerId);

        IsVisible = false;
    }

    private void ApplyClubClickHandler()
    {
        // Guild application is sent by the target's guild name, as a one-element list.
        ModelManager.Get<GuildModel> ().ReqApplyJoinGuild(new List<string>() { _otherPlayerInfo.guildName } );
        IsVisible = false;
    }

    private void SendClickHandler()
    {
        // Opens the gift window for the player; the null and -1 arguments are passed as given.
        UIManager.Instance.GetWndIntance<WndSendGift>().Show((int)_info.playerId, null, -1);
        IsVisible = false;
    }

    /// <summary>
    /// Returns without hiding when no player is set; otherwise hides the menu and opens the
    /// achievement view for the player.
    /// </summary>
    private void GetAchievement()
    {
        if (_info == null)
        {
            return;
        }
        IsVisible = false;
        ViewManager.Get<WndMobaAchievement>().Show(_info.playerId, _info.modelId, _info.lvl, _info.name);
    }

    /// <summary>
    /// Removing an enemy asks for confirmation. The outside-click handler is unregistered first so
    /// clicking the dialog does not close the menu, and both buttons register it again.
    /// </summary>
    private void RemoveEnemyListClickHandler()
    {
        if (_info == null)
        {
            Log.LogError("info is null");
            return;
        }

        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        string word = LanguageManager.GetWord(750010, _info.name);
        WndCommonConfirm box = UIManager.Instance.ShowWnd<WndCommonConfirm>();
        box.SetInfo("", word, () =>
        {
            EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
            ModelManager.Get<FriendModel>().MsgDeleteEnemiesRequest(_info.playerId);
            IsVisible = false;
        }, () =>
        {
            EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        });
    }

    private void AddBlackListClickHandler()
    {
        if (_info == null)
        {
            Log.LogError("info is null");
            return;
        }

        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);

        string info = "";

        // Friends get one confirmation text; others get a text built around their name from two
        // words.
        if (_info.friendType == FriendType.MyFriend)
        {
            info = LanguageManager.GetWord(1000889);
        }
        else
        {
            info = LanguageManager.GetWord(1000890) + _info.name + LanguageManager.GetWord(1000891);
        }
        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo
            (
                "", info, () =>
                {
                    EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                    ModelManager.Get<FriendModel>().AddBlackListRequeset(_info.playerId);
                    IsVisible = false;
                },
                () =>
                {
                    EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                }
            );
    }

    /// <summary>
    /// Uses GetWndIntance rather than ShowWnd for the confirm window, with the same unregister and
    /// re-register pattern as the other confirmations.
    /// </summary>
    private void RemoveBlackListClickHandler()
    {
        if (_info == null)
        {
            Log.LogError("info is null");
            return;
        }
        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);

        UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo
            (
                 "", LanguageManager.GetWord(1000890) + _info.name + LanguageManager.GetWord(1001049), () =>
                  {
                      EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                      ModelManager.Get<FriendModel>().RemoveBlackListRequest(_info.playerId);
                      IsVisible = false;
                  },
                 () =>
                  {
                      EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                  }
            );
    }

    private void PersonSpaceClickHandler()
    {
        Log.LogNormal("PersonSpaceHandler");
        IsVisible = false;
    }

    /// <summary>
    /// Messaging needs the own level to reach the private-chat threshold; below it a tip with the
    /// threshold is shown.
    /// </summary>
    private void SendMessageClickHandler()
    {
        int level = RoleControl.MainRole.RoleBaseData._level;

        // While _sendPrivateChatLvCfg is null, the threshold is reloaded from const config 2025 on
        // each click; if that config is missing, the last value, initially 100, is kept.
        if (_sendPrivateChatLvCfg == null)
        {
            var data = ConfigManager.GetConfig<ConfigConstconfig>(2025);
            if(data != null)
                _sendPrivateLv = (int) data.ConstValue;
        }
        if (level < _sendPrivateLv)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(41010, _sendPrivateLv));
            return;
        }

        FriendItemInfo info = new FriendItemInfo();
        info.friendStruct.career = _info.career;
        info.friendStruct.lvl = _info.lvl;
        info.friendStruct.name = _info.name;
        info.friendStruct.playerid = _info.playerId;
        info.friendStruct.isonline = _info.isOnLine ? 1 : 0;
        info.friendStruct.modelid = _info.modelId;
        info.friendStruct.head_id = _info.headId;

        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(info);
        IsVisible = false;
    }
    

    /// <summary>
    /// Marriage invite: with no team, a team is created and the request is sent from its callback;
    /// alone in a team, the request is sent directly; with other members, a tip is shown. The menu
    /// closes in all three cases.
    /// </summary>
    private void InviteMarryClickHandler()
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // The ring is read before any team request so the callback uses the ring selected at click
        // time.
        int ringId = ModelManager.Get<LoveModel>().CurSelRing;
        LoveModel loveModel = ModelManager.Get<LoveModel>();
        if (!teamModel.IsInTeam())
        {
            var ms = teamModel;
            ms.ReqCreateTeam(() => loveModel.RequestJoinMarryTeam(_otherPlayerInfo.playerId, ringId));
         
        }
        else
        {
            if (teamModel.selfTeamPlayerList.Count == 1)
            {
                loveModel.RequestJoinMarryTeam(_otherPlayerInfo.playerId, ringId);
            }
            else
            {
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage("请你先退出当前队伍.");
            }
        }
        IsVisible = false;
    }
    private void InviteTeamClickHandler()
    {
        // The invite carries the target's own team id from the details reply.
        ModelManager.Get<TeamModel>().ReqInviteTeamMember(_otherPlayerInfo.playerId, _otherPlayerInfo.teamId);
        IsVisible = false;
    }

    private void ApplyTeamClickHandler()
    {
        // Applies to the target's team, which must be non-zero for this item to have been offered
        // from the team checks above.
        ModelManager.Get<TeamModel>().ReqApplyTeam(_otherPlayerInfo.teamId);
        IsVisible = false;
    }

    private void InviteClubClickHandler()
    {
        // Guild invites need the target at level 10 or more; the tip formats language config 9028
        // with 10.
        if (_info.lvl < 10)
        {
            QuickTips.ShowMsg(string.Format(ConfigManager.GetConfig<ConfigLanguage>(9028).Descript, 10));
            return;
        }
        ModelManager.Get<GuildModel>().ReqInviteJoinGuid((int)_info.playerId);
        QuickTips.ShowMsg(LanguageManager.GetWord(1001862));
        IsVisible = false;
    }
    
    private void RemoveFriendClickHandler()
    {

        // Confirmation for removing a friend; the request is sent before the outside-click handler
        // is registered again.
        if (_info == null)
        {
            Log.LogError("info is null");
            return;
        }

        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);


        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo
            (
            "", LanguageManager.GetWord(1001863), () =>
            {
                ModelManager.Get<FriendModel>().RemoveFriendRequest(_info.playerId);
                EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                IsVisible = false;
            },
            () =>
                {
                    EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
                }
            );
    }

    private void ReviewPlayerDetail()
    {
        // Opens the review window for the player and closes the menu.
        ViewManager.Get<WndPlayerReview>().ShowWithPlayerId(_info.playerId);
        IsVisible = false;
    }
    /// <summary>
    /// Reporting needs own level at least _selfCanReportLv and the target's level at least
    /// _theReporterLv, each failure with its own error tip. On success the report window opens and
    /// the menu is left visible.
    /// </summary>
    private void ReportPersonerClickHandler()
    {
         if(_info != null)
        {
            int level = RoleControl.MainRole.RoleBaseData._level;
            if (level < _selfCanReportLv)
            {
                QuickTips.ShowErrorMsg(1150001);
                return;
            }
            if (_info.lvl < _theReporterLv)
            {
                QuickTips.ShowErrorMsg(1150002);
                return;
            }
            uint pid = _info.playerId;
            string pName = _info.name;
            UIManager.Instance.GetWndIntance<WndReportII>().Show(pid, pName);
        }
    }

    private void ReportChatClickHandler()
    {
        Log.LogNormal("ReportChatClickHandler");
        IsVisible = false;
    }


    /// <summary>
    /// Asks RoleModel for the shown player's names by id; the reply is handled outside this window.
    /// </summary>
    private void ImgOnceNameBtnClickHandler(GameObject go)
    {
        _roleModel.MsgOtherPlayerNameRequest((int)_info.playerId);
        return;

    }

    private LoginModel loginModel { get { return ModelManager.Get<LoginModel>(); } }
    /// <summary>
    /// Hiding always disposes, which clears the pending target.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    /// <summary>
    /// Clearing _localData makes ShowMenuList ignore any details reply that arrives after the menu
    /// was closed, until the next ShowMenu call.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _localData = null;
    }
}
