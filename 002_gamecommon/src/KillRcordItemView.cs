/*
 * Shows one entry of a kill record list and lets the player add the killer to their enemy list.
 * The constructor caches FriendModel and looks up the row's child widgets by path. Assigning info
 * stores the record and redraws the name, level, club, kill text and head icon. The add-to-enemy
 * button reads the same stored record, so info has to be assigned before that button can act.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 死亡记录ItemView
/// </summary>
public class KillRcordItemView
{
    private GameObject _gameObject;

    private Image _imgIcon;
    private Image _imgNewTag;
    private Image _imgCareer;
    private Image _imgClubNameBg;
    private Text _txtName;
    private Text _txtLv;
    private Text _txtClubName;
    private Text _txtKillRecord;

    private PlayerBeKillData _info;
    private FriendModel _friendModel;

    public KillRcordItemView(GameObject gameObject)
    {
        _gameObject = gameObject;
        // Fetched once and shared by the click handler (enemy limits) and UpdateView (last request
        // time).
        _friendModel = ModelManager.Get<FriendModel>();
        InitView();
    }

    private void InitView()
    {
        _imgIcon = GetComponent<Image>("headerIcon");
        _imgNewTag = GetComponent<Image>("imgNew");
        _imgCareer = GetComponent<Image>("careerBtn/bg2");
        _imgClubNameBg = GetComponent<Image>("imgClubNameBg");
        _txtName = GetComponent<Text>("nameText");
        _txtLv = GetComponent<Text>("lvText");
        _txtClubName = GetComponent<Text>("txtClubName");
        _txtKillRecord = GetComponent<Text>("txtKillRecord");
        GameObject _addToEnemyBtnGo = GetGameObject("addToEnemyBtn");
        UIButton.Get(_addToEnemyBtnGo).onClick = AddToEnemyListBtnClickHandler;
        // The new tag starts hidden; UpdateView sets its state for each record.
        _imgNewTag.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs three checks in order, and each failure shows a tip and stops. The first fails if the
    /// player level is below addEnemyNeedLv, the second if the killer's playerid is already in
    /// EnemyInfoDic, and the third if the enemy count is at or above addEnemyTotalCount. The add
    /// request is sent only when all three pass, and nothing happens at all without a main role.
    /// </summary>
    private void AddToEnemyListBtnClickHandler(GameObject go)
    {
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole != null)
        {
            int lv = mainRole.RoleBaseData._level;
            if (lv < _friendModel.addEnemyNeedLv)
            {
                QuickTips.ShowMsg(LanguageManager.GetError(1100001, _friendModel.addEnemyNeedLv));
                return;
            }

            if (_friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_info.playerid))
            {
                QuickTips.ShowMsg(LanguageManager.GetError(1100003, _info.name));
                return;
            }

            int curCount = _friendModel.friendItemInfoList.EnemyInfoDic.Count;
            if (curCount >= _friendModel.addEnemyTotalCount)
            {
                QuickTips.ShowMsg(LanguageManager.GetError(1100004, _friendModel.addEnemyTotalCount));
                return;
            }

            _friendModel.MsgAddEnemiesRequest(_info.playerid);
        }
    }

    public PlayerBeKillData info
    {
        get { return _info; }
        set
        {
            // The record is stored before redrawing because UpdateView reads only _info.
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        string mySrvid = RoleControl.MainRole.RoleBaseData.SyncData.client_server_id;
        string targetSrvid = _info.client_server_id;
        string name = _info.name;
        // Players from another server get a colored server prefix. With my server s1, target s2
        // and name Bob, the label becomes <color=#63899D><s2></color>Bob. An empty target server
        // id leaves the name plain.
        if (!string.IsNullOrEmpty(targetSrvid) && !mySrvid.Equals(targetSrvid))
        {
            name = string.Format("<color=#{0}><{1}></color>{2}", "63899D", targetSrvid, name);
        }

        _txtName.text = name;
        _txtLv.text = _info.lvl.ToString();
        _txtClubName.text = _info.guild_name;
        // The club background is shown only when the record has a guild name.
        if (string.IsNullOrEmpty(_info.guild_name))
        {
            _imgClubNameBg.gameObject.SetActive(false);
        }
        else
        {
            _imgClubNameBg.gameObject.SetActive(true);
        }

        string deadtime = Util.ConvertUTCTimeToStringTime((int)_info.kill_time,false);
        // Stays empty when there is no map config for map_id, so the kill text still formats.
        string mapname = "";
        ConfigMapconfig configMapconfig = ConfigManager.GetConfig<ConfigMapconfig>(_info.map_id);
        if (configMapconfig != null)
        {
            mapname = configMapconfig.Name;
        }

        // A record is marked new when its kill time is at or after the last kill-enemies request
        // time; equal times count as new.
        if (_friendModel.lastRequestKillEnemiesTime <= _info.kill_time)
        {
            _imgNewTag.gameObject.SetActive(true);
        }
        else
        {
            _imgNewTag.gameObject.SetActive(false);
        }
        
        _txtKillRecord.text = LanguageManager.GetWord(750004,deadtime,mapname);
        
        HeaderUtil.SetHeadIcon(_imgIcon, _info.head_id);



    }

    /// <summary>
    /// Delegates to a GameObject extension that finds a component of type T by child path under the
    /// row root.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return _gameObject.GetComponent<T>(path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject,path);
    }
}
