/*
 * Holds the currently chosen login server and the name typed at role creation, and switches the
 * client between trial and regular mode when a server on the other side is picked. Init reads the
 * saved server id through LoginModel and assigns the matching server. That assignment resets the
 * login model's connect-failure flag on change, updates the APM server id and broadcasts
 * OnChangeServer. Init then forces the trial check for that server. HeaderItemView wraps one
 * clickable head icon with a selection highlight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using game_common;



/// <summary>
/// 服务器选择信息
/// </summary>
public class ServerInfo : Singleton<ServerInfo>
{
    private HashSet<string> _trialServerId = new HashSet<string>() { "1101", "1102", "1103", "1104", "1105", "1106", "1107", "1108", "1109", "1110", "1111", "1112", "1113", "1114","99999","88888" };
    private LoginServerInfo _loginServerInfo;
    public LoginServerInfo loginServerInfo
    {
        get
        {
            return _loginServerInfo;
        }
        set
        {
            // The failure flag is cleared only when a different server object is assigned; every
            // assignment still raises OnChangeServer and moves the old value into
            // _lastLoginServerInfo.
            if (value != _loginServerInfo)
            {
                ModelManager.Get<LoginModel>().connectFaild = false;
            }
            _lastLoginServerInfo = _loginServerInfo;
            // Server ids are strings here and are converted to an int for APM.
            APM.Inst.server_id = StringUtil.Str2Int(value.id);
            _loginServerInfo = value;
            EventManager.Send(EventEnum.OnChangeServer);
        }
    }

    private LoginServerInfo _lastLoginServerInfo;

    /// <summary>
    /// 玩家的名字，只用于登录时候起名字
    /// </summary>
    public static string PlayerName
    {
        get
        {
            if (_playerName == null)
            {
                // PlayerPrefs is consulted only while the cached field is null; the setter writes
                // through to the same key.
                _playerName = UnityEngine.PlayerPrefs.GetString("playerName", _playerName);
            }
            return _playerName;
        }
        set
        {
            _playerName = value;
            UnityEngine.PlayerPrefs.SetString("playerName", value);
        }
    }

    private static string _playerName = "";
    public string accountName = string.Empty;
    protected override void Init()
    {
        base.Init();
        UpdateInfo();

        CheckChangeVersion(loginServerInfo.id,true);

    }

    public void UpdateInfo()
    {
 
        string id = LoginModel.GetServerId();
        loginServerInfo = GameConfig.GetServerInfoByID(id);
  
    }

    public bool CheckChangeVersion(string serverId, bool force)
    {
        // The trial check applies only outside the review build and for the main language;
        // otherwise every server is accepted.
        if (!Define._isReviewVersion&&Define._language==Language.mainLanguage)
            if (Define._isTrial != _trialServerId.Contains(serverId))
            {
                // With force the dialog also offers cancel; without it only the confirm button is
                // shown.
                if (force)
                {
                    var content = "";
                    var ok = LanguageManager.GetWord(1001311);
                    var cancel = LanguageManager.GetWord(1000041);
                    WndNotEnoughCommonConfirm.ShowConfirm(content, ok, cancel, () =>
                    {
                        LoginModel.SaveServerId(serverId);
                        Define._isTrial = !Define._isTrial;
                        PlayerPrefs.SetInt("isTrial", Define._isTrial ? 1 : 0);
                        PlayerPrefs.Save();
                        TimerManager.Regist(0.5f, (tt) =>
                        {
                            SDK.RestartApp();
                        });
                    }, true);
                }
                else
                {
                    var content = "";
                    var ok = LanguageManager.GetWord(1001311);
                    WndCommonConfirm.ShowConfirm(content, ok, () =>
                    {
                        LoginModel.SaveServerId(serverId);
                        Define._isTrial = !Define._isTrial;
                        PlayerPrefs.SetInt("isTrial", Define._isTrial ? 1 : 0);
                        PlayerPrefs.Save();
                        TimerManager.Regist(0.5f, (tt) =>
                        {
                            SDK.RestartApp();
                        });
                    });
                }
          
                return false;
            }
        return true;
    }
}

public class HeaderItemView {
    GameObject _go;
    UIEventListener _listener;
    UnityEngine.UI.Image _headerIcon;
    UnityEngine.UI.Image _selected;
    public Action<HeaderItemView> onClick;
    ConfigModelconnectcareer _template;
    public HeaderItemView(GameObject go) {
        _go = go;
        _listener = UGUITools.AddMissingComponent<UIEventListener>(_go);
        _listener._onClick = HeaderClickHandler;
        InitView();
    }

    private void InitView() {
        _headerIcon = UGUITools.GetComponent<UnityEngine.UI.Image>(_go, "headerIcon");
        _selected = UGUITools.GetComponent<UnityEngine.UI.Image>(_go, "selected");
        _selected.gameObject.SetActive(false);
    }

    void HeaderClickHandler(UnityEngine.GameObject go) {
        if (onClick!=null) {
            onClick(this);
        }
    }

    public void Select(bool value) {
        if (_selected!=null) {
            _selected.gameObject.SetActive(value);
        }
    }
    public void SetInfo(ConfigModelconnectcareer template) {
        if (template!=null) {
            _template = template;
            // The icon sprite is loaded from the ui/login asset group under the template's icon
            // name with 0 appended.
            UGUITools.SetSprite(_headerIcon, ResourceManager.GetAsset("ui/login", _template.icon + "0") as UnityEngine.Sprite);
        }
    }

    public ConfigModelconnectcareer Info
    {
        get {
            return _template;
        }
    }

    public void SetEnable(bool value) {
        _listener.enable = value;
    }
}
