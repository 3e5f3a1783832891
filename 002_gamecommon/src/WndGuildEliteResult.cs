/*
 * Shows the result of a guild elite battle with a win or lose banner, both guild names, a
 * countdown, and up to five per-player damage and defence rows for each side. SetParam supplies
 * the local guild's key and a dictionary of battle reports keyed by guild. Refresh reads the
 * result from the local guild's first report, then CheckData merges PlayerDamageInfo's damage and
 * defend lists into one record per player, sending summon entries to their owners, and totals each
 * side. CheckHideTime starts a one-second countdown that closes the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndGuildEliteResult : WndBase
{
    private Image _imgResult;
    private Text _num1, _num2, _time, _date;
    private GameObject _goDataView;

    private List<PlayerInfo> _bluePlayerInfoList = new List<PlayerInfo>();
    private List<PlayerInfo> _redPlayerInfoList = new List<PlayerInfo>();

    private int timerId;

    /// <summary>
    /// Seconds left on the countdown; it is reset to 60 each time CheckHideTime runs.
    /// </summary>
    private int CountTime = 60;

    /// <summary>
    /// Key in data for the local guild; every other key is treated as the opponent.
    /// </summary>
    private string keyStr = "";

    private Dictionary<string, List<game_common.net_msg.EliteRaceReportInfo>> data;

    /// <summary>
    /// Per-player totals keyed by player id, refilled by each CheckData call.
    /// </summary>
    private Dictionary<uint, DamageGuildEliateBattleInfoData> allData = new Dictionary<uint, DamageGuildEliateBattleInfoData>();

    /// <summary>
    /// Side totals passed to every row so each row can be shown against its own team's total.
    /// </summary>
    private double allDamageMy = 0;
    private double allDefMy = 0;
    private double allDamageEm = 0;
    private double allDefEm = 0;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _imgResult = GetComponent<Image>("bgs/result");

        _num1 = GetComponent<Text>("num1");
        _num2 = GetComponent<Text>("num2");
        _time = GetComponent<Text>("time");
        _goDataView = GetGameObject("dataView");

        Transform team1 = CachedTramsform.FindChild("team1");
        Transform team2 = CachedTramsform.FindChild("team2");

        //playerprefab
        GameObject playerprefab = CachedTramsform.FindChild("team1/playerprefab").gameObject;
        playerprefab.SetActive(false);
        GameObject playerprefab2 = CachedTramsform.FindChild("team2/playerprefab").gameObject;
        playerprefab2.SetActive(false);

        // Five rows per side are cloned from hidden prefabs; Refresh fills at most this many on
        // each side.
        for (int i = 0; i < 5; i++)
        {
            GameObject id = null;
            PlayerInfo info = null;

            //左边
            info = new PlayerInfo();
            id = UnityEngine.Object.Instantiate(playerprefab);
            id.transform.SetParent(team1, false);
            info.Init(id);
            _bluePlayerInfoList.Add(info);
            info.IsVisible = false;

            info = new PlayerInfo();
            id = UnityEngine.Object.Instantiate(playerprefab2);
            id.transform.SetParent(team2, false);
            info.Init(id);
            _redPlayerInfoList.Add(info);
            info.IsVisible = false;
        }

        GameObject btnBack = CachedTramsform.FindChild("btnBack").gameObject;
        UIEventListener.Get(btnBack)._onClick = OnClickClose;
        UIButton.Get(GetGameObject("btnBack"))._onClick = OnClickBack;
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    //倒计60s
    public void CheckHideTime()
    {
        CountTime = 60;
        // Stops any countdown still running so repeated calls do not stack timers.
        TimerManager.UnRegist(timerId);
        if (IsVisible && CachedGo != null)
        {
            // Ticks once a second for up to 60 ticks; counting down from 60, the 59th tick brings
            // CountTime to 1 and closes the window.
            timerId = TimerManager.Regist(1, (int ti) =>
            {
                CountTime--;
                if (CountTime >= 0)
                {
                    _time.text = CountTime.ToString();
                }
                if (CountTime <= 1)
                {
                    OnClickClose(null);
                }
            }, 60);
        }
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        keyStr = paramlist[0] as string;
        data = paramlist[1] as Dictionary<string, List<game_common.net_msg.EliteRaceReportInfo>>;
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(timerId);
    }

    private void Refresh()
    {
        bool isWin = false;
        string strName = string.Empty;

        if (data != null)
        {
            // The local key must exist in data, as the indexer throws KeyNotFoundException
            // otherwise; an empty list counts as a loss.
            List<game_common.net_msg.EliteRaceReportInfo> lt = data[keyStr];
            if (lt.Count > 0)
            {
                isWin = lt[0].result == 1;
            }

            // The opponent name is the first key that is not the local one; with only one key it
            // stays empty.
            foreach (var key in data.Keys)
            {
                if (key != keyStr)
                {
                    strName = key;
                    break;
                }
            }
        }

        string whichImg = isWin ? "shengli" : "shibai";
        ResourceManager.LoadAsset("ui/pvp", (o, p) =>
        {
            Sprite sp = o as Sprite;
            UGUITools.SetSprite(_imgResult, sp);
        }, whichImg);

        _imgResult.gameObject.SetActive(true);

        _time.text = "60";
        _num1.text = keyStr;
        _num2.text = strName;

        // All ten rows are hidden first so rows from an earlier result do not stay on screen.
        for (int i = 0; i < 5; i++)
        {
            _bluePlayerInfoList[i].IsVisible = false;
            _redPlayerInfoList[i].IsVisible = false;
        }

        Dictionary<uint, DamageGuildEliateBattleInfoData> DataList = CheckData();
        int blueIndex = 0;
        int redIndex = 0;
        // Rows are filled in the dictionary's enumeration order; players past the fifth on a side
        // are left out.
        foreach (var item in DataList)
        {
            DamageGuildEliateBattleInfoData Item = item.Value;
            if (Item.isInmyteam)
            {
                if (blueIndex < 5)
                {
                    _bluePlayerInfoList[blueIndex].SetDamage(Item, TeamWay.blue, allDamageMy, allDefMy);
                    _bluePlayerInfoList[blueIndex].IsVisible = true;
                    blueIndex += 1;
                }
            }
            else
            {
                if (redIndex < 5)
                {
                    _redPlayerInfoList[redIndex].SetDamage(Item, TeamWay.red, allDamageEm, allDefEm);
                    _redPlayerInfoList[redIndex].IsVisible = true;
                    redIndex += 1;
                }
            }
        }
    }

    private Dictionary<uint, DamageGuildEliateBattleInfoData> CheckData()
    {
        // Totals and records are reset because the window reuses these fields on every Refresh.
        allDamageMy = 0;
        allDefMy = 0;
        allDamageEm = 0;
        allDefEm = 0;

        allData.Clear();
        TeamModel model = ModelManager.Get<TeamModel>();

        RoleControl rc = ControlManager.Get<RoleControl>();
        // Damage is merged first and defence second into the same records, so one player gets one
        // row with both values.
        SetDataByRef(PlayerDamageInfo.DamageList, rc, model, true);
        SetDataByRef(PlayerDamageInfo.DefendList, rc, model, false);

        foreach (var item in allData)
        {
            DamageGuildEliateBattleInfoData Item = item.Value;
            if (Item.isInmyteam)
            {
                allDamageMy += Item.att;
                allDefMy += Item.def;
            }
            else
            {
                allDamageEm += Item.att;
                allDefEm += Item.def;

            }
        }

        return allData;
    }

    private void SetDataByRef(List<DamageInfoData> damageList, RoleControl rc, TeamModel teammodel, bool isAtt)
    {
        DamageGuildEliateBattleInfoData data = null;
        foreach (var item in damageList)
        {
            int Model_id = 0;
            int Level = 0;

            uint id = item.playerId;
            RoleBase role = rc.GetRole<RoleBase>(item.playerId);
            if (role != null && role.RoleBaseData != null)
            {
                Level = role.RoleBaseData._level;
                // Player roles keep their own id and model; any other role is credited to its
                // master.
                if (role.RoleBaseData._objType == ObjType.HumanPlayer || role.RoleBaseData._objType == ObjType.OtherPlayer)
                {
                    Model_id = (role as RolePlayerBase).RoleBaseData.SyncData.model_id;
                }
                else
                {
                    id = role.RoleBaseData.masterId;
                    // A non-player role with no master is logged and skipped.
                    if (id == 0)
                    {
                        Log.LogError("错误：没有主人的数据" + item.name);
                        continue;
                    }
                }
            }
            else
            {
                // With no live role, a positive masteruid decides where the value goes.
                if (item.masteruid > 0)
                {
                    id = item.masteruid;
                }
            }
            // Creates the record on first sight of an id; later entries for the same id add to it.
            if (!allData.TryGetValue(id, out data))
            {
                data = new DamageGuildEliateBattleInfoData();
                allData.Add(id, data);
            }
            // Identity fields are written only from entries that carry no masteruid, so a record
            // reached only through summon entries keeps default name, team and level.
            if (item.masteruid <= 0)
            {
                game_common.net_msg.TeamPlayer teamPlayer = teammodel.GetTeammateInfoByName(item.name);
                // Side is set by finding the name among the local team's teammates.
                data.isInmyteam = teamPlayer != null;
                data.playerId = id;
                data.name = item.name;
                data.isSelf = item.isSelf;
                data.level = Level;
                data.model_id = Model_id;
            }
            if (isAtt)
            {
                data.att += item.value;
            }
            else
            {
                data.def += item.value;
            }
        }
    }

    private void OnClickClose(GameObject go)
    {
        IsVisible = false;
        // Stops the countdown as well, so it cannot call close again after the window is hidden.
        TimerManager.UnRegist(timerId);
    }

    private void OnClickBack(GameObject go)
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        _bluePlayerInfoList.Clear();
        _redPlayerInfoList.Clear();
        base.Dispose();
    }
}

/// <summary>
/// Totals for one player in the result window: att from the damage list, def from the defend list,
/// plus the identity fields used to fill a row.
/// </summary>
public class DamageGuildEliateBattleInfoData
{
    public bool isSelf;
    public string name;
    public double att;
    public double def;
    public UInt32 playerId;
    public int model_id;
    public int level;
    public bool isInmyteam;
}
