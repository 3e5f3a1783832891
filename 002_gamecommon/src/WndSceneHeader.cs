/*
 * Small header popup for another player, a player body or furniture picked in the scene. It shows
 * an icon, a name and a level, and a tap opens a context menu or the furniture's action. Show and
 * ShowPlayBody fill a reused SceneRoleData and skip repeats of the same player id. Each then makes
 * the window visible or refreshes it in place. Every show starts an 8-second timer that hides it.
 * A mouse press outside the header that lands on no other player also hides it, and OnHide cancels
 * the timer and clears the remembered id.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WndSceneHeader : WndBase {

    private GameObject _headerGo;
    private Image _mainBg;
    private Image _headerIcon;
    private Text _nameText;
    private Text _lvText;
    /// <summary>
    /// Timer id from OnShow, or -1 when no timer is pending.
    /// </summary>
    private int _index = -1;
    private SceneRoleData _playerInfo = new SceneRoleData();
    /// <summary>
    /// Id of the player on display; it becomes 0 after a hide, so showing the same player again is
    /// not ignored.
    /// </summary>
    private uint playerId = 0;


    public override void Init() {
        base.Init();
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
        EventManager.Regist(EventEnum.OnPlayerBodyClick, OnPlayerBodyClick);
    }

    protected override void InitUI() {
        base.InitUI();

        _mainBg = GetComponent<Image>("header/headerBg");
        _headerGo = GetGameObject("header");
        UIEventListener.Get(_headerGo)._onClick = HeaderClickHandler;
        _headerIcon = GetComponent<Image>("header/headerIcon");
        _nameText = GetComponent<Text>("header/nameText");
        _lvText = GetComponent<Text>("header/lvText");
    }

    private void HeaderClickHandler(GameObject go) {
        // Furniture runs its function action with the stored parameters instead of opening the
        // player menu.
        if (_playerInfo != null && _playerInfo.objType == ObjType.Furniture) {
            LogicNpcTalk.DoFuncDesAction(_playerInfo.paramStr, _playerInfo.name, _playerInfo.uid, _playerInfo.paramUint);
            return;
        }
        RoleListMenuInfo _roleMenu = new RoleListMenuInfo();
        _roleMenu.career = _playerInfo.career;
        _roleMenu.friendType = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(this._playerInfo.playerid);
        _roleMenu.lvl = _playerInfo.level;
        _roleMenu.name = _playerInfo.name;
        _roleMenu.playerId = _playerInfo.playerid;
        _roleMenu.modelId = _playerInfo.model_id;
        _roleMenu.objType = (RoleListMenuInfo.ObjType)_playerInfo.objType;
        _roleMenu.chess_uid = _playerInfo.chess_uid;
        _roleMenu.headId = _playerInfo.head_id;
            // In a guild battle scene, a role that is a RolePlayerBody gets the menu with the
            // Observer item instead of PrivateChat.
            bool isInGuildBetScene = this.CheckPlayerIsFightInGuildBattleScene(_playerInfo.playerid);
            if (!isInGuildBetScene) {
                WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, _roleMenu, RoleListMenuItem.PrivateChat);
            } else {
                WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, _roleMenu, RoleListMenuItem.Observer);
            }
    }

    private bool CheckPlayerIsFightInGuildBattleScene(uint playerId) {
        if (SceneControl.IsInGuildBattleScene) {
            RolePlayerBase _role = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(playerId);
            if (_role != null && _role is RolePlayerBody) {
                return true;
            }
        }
        return false;
    }

    public void Show(game_common.net_msg.ScenePlayer playerInfo) {
        // A repeat click on the same player is ignored until OnHide resets playerId.
        if (this.playerId == playerInfo.playerid) {
            return;
        }
        this.playerId = playerInfo.playerid;
        _playerInfo.ResetData();
        _playerInfo.DecodeScenePlay(playerInfo.career, playerInfo.model_id, playerInfo.head_id, playerInfo.name, playerInfo.playerid, playerInfo.player.level, ObjType.OtherPlayer, playerInfo.chess_uid);
        // A hidden window is only made visible here and its fields are written in OnShow; a
        // visible one is refreshed directly when its GameObject exists.
        if (!IsVisible) {
            IsVisible = true;
        } else {
            if (CachedGo != null) {
                HeaderUtil.SetHeadIcon(_headerIcon, _playerInfo.head_id);
                _nameText.text = _playerInfo.name;
                _lvText.text = _playerInfo.level.ToString();
            }
        }
    }

    public void ShowPlayBody(game_common.net_msg.PlayerBody playerInfo) {
        if (this.playerId == playerInfo.playerid) {
            return;
        }
        this.playerId = playerInfo.playerid;
        _playerInfo.ResetData();
        // Bodies are stored as ObjType.PlayBody with a chess_uid of 0.
        _playerInfo.DecodeScenePlay(playerInfo.career, playerInfo.model_id, playerInfo.head_id, playerInfo.name, playerInfo.playerid, playerInfo.level, ObjType.PlayBody, 0);
        if (!IsVisible) {
            IsVisible = true;
        } else {
            if (CachedGo != null) {
                HeaderUtil.SetHeadIcon(_headerIcon, _playerInfo.head_id);
                _nameText.text = _playerInfo.name;
                _lvText.text = _playerInfo.level.ToString();
            }
        }
    }

    protected override void OnShow() {
        base.OnShow();

        // Any pending hide timer is cancelled before a new 8-second one is registered, so each
        // show restarts the countdown.
        this.TimeOverHandler();
        this._index = TimerManager.Regist(8f, TimerCallBack, 1);

        _nameText.text = _playerInfo.name;
        // Furniture uses IconUtil for its icon and shows no level text; players use the head icon
        // and their level.
        if (_playerInfo != null && _playerInfo.objType == ObjType.Furniture) {
            IconUtil.FillImage(_headerIcon, _playerInfo.head_id);
            _lvText.text = string.Empty;
        } else {
            HeaderUtil.SetHeadIcon(_headerIcon, _playerInfo.head_id);
            _lvText.text = _playerInfo.level.ToString();
        }
    }

    private void TimerCallBack(int timerId) {
        // Hides the header when the timer fires, if it is still shown.
        if (IsVisible)
            IsVisible = false;
    }

    private void TimeOverHandler() {
        if (_index != -1) {
            TimerManager.UnRegist(_index);
            _index = -1;
        }
    }

    private void OnPlayerBodyClick(object data) {
        RolePlayerBody _bodyRole = data as RolePlayerBody;
        // Bodies with a level of 0 or below are ignored.
        if (_bodyRole != null && _bodyRole.RoleBaseData.SyncData.level > 0) {
            ShowPlayBody(_bodyRole.RoleBaseData.SyncData);
        }
    }

    private void OnMouseClickDown(object data) {
        if (_mainBg != null) {
            Ray _ray = Main.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
            // Casts up to 100 units and hits only the Char layer.
            var _hits = Physics.RaycastAll(_ray, 100f, 1 << LayerMask.NameToLayer("Char"));
            RoleBase _selfRole  = null;
            for (int i = 0; i < _hits.Length; ++i) {
                var _rh = _hits[i];
                var _go = _rh.collider;
                var _hitHelper = _go.GetComponent<CharMonoHelper>();
                if (null != _hitHelper) {
                    var _uid = _hitHelper.uid;
                    var _selectRole = ControlManager.Get<RoleControl>().GetRole<RoleBase>(_uid);
                    // Keeps the first hit that is a player other than self; such a hit means the
                    // click picked a player, so the header stays open.
                    if (!(_selectRole is RoleSelf) && _selectRole is RolePlayerBase && _selfRole == null) {
                        _selfRole = _selectRole;
                    }
                }
            }

            if (_selfRole != null) { return; }

            // Presses inside the header background, tested with the UI camera, also keep it open;
            // any other press closes it.
            bool inside = RectTransformUtility.RectangleContainsScreenPoint(this._mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (inside) {
                return;
            }
            this.IsVisible = false;
        }
    }

    protected override void OnHide() {
        base.OnHide();
        TimeOverHandler();
        playerId = 0;
    }

    public override void Dispose() {
        base.Dispose();
    }

}

/// <summary>
/// Data holder for the header's target; the window reuses one instance across shows.
/// </summary>
public class SceneRoleData {
    public ObjType objType = ObjType.OtherPlayer;
    public int career;
    public int model_id;
    public int head_id;
    public string name;
    public uint playerid;
    public int level;
    public int chess_uid;

    public uint uid;
    public uint paramUint;
    public string paramStr;

    public void ResetData() {
        // Resets the player fields to zero, an empty name and OtherPlayer; uid, paramUint and
        // paramStr keep their values.
        DecodeScenePlay(0, 0, 0, "", 0, 0, ObjType.OtherPlayer, 0);
    }

    public void DecodeScenePlay(int _career, int _model_id, int head_id, string _name, uint _playerid, int _level, ObjType _objType, int _chess_uid) {
        this.career = _career;
        this.model_id = _model_id;
        this.head_id = head_id;
        this.name = _name;
        this.playerid = _playerid;
        this.level = _level;
        this.objType = _objType;
        this.chess_uid = _chess_uid;
    }
}
