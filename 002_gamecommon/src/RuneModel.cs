/*
 * Mirrors the main role's rune data from the server's synced player state into local dictionaries
 * and answers UI questions about it. Until the self player is created it only registers listeners;
 * then InitServerData takes a snapshot of runes, holes and score, and the synced-map callbacks
 * keep that snapshot current and broadcast events. Holes and owned runes are linked only through
 * the uid a hole carries, which must be found in the rune dictionary. Request methods send
 * messages to the server and change no local state. The compose response is turned into a
 * broadcast event.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
using UnityEngine;

public class RuneModel : ModelBase
{
    /// <summary>
    /// Keyed by hole index. Values are reused on update, so references held elsewhere see later
    /// changes.
    /// </summary>
    private Dictionary<int, RuneHoleItemInfo> _runeHoleItemInfoDic = new Dictionary<int, RuneHoleItemInfo>();
    /// <summary>
    /// Returns the live dictionary, not a copy, so callers can alter the model's own state.
    /// </summary>
    public Dictionary<int, RuneHoleItemInfo> runeHoleItemInfoDic
    {
        get
        {
            return _runeHoleItemInfoDic;
        }
    }

    /// <summary>
    /// Owned runes keyed by the server uid. A hole entry depends on its rune being present here.
    /// </summary>
    private Dictionary<int, RuneItemInfo> _getRuneItemInfoDic = new Dictionary<int, RuneItemInfo>();
    public Dictionary<int, RuneItemInfo> getRuneItemInfoDic
    {
        get
        {
            return _getRuneItemInfoDic;
        }
    }

    /// <summary>
    /// Cached copy of the synced rune_score, refreshed only by RuneFightValueChange and the initial
    /// snapshot.
    /// </summary>
    private int _runeScore = 0;
    public int runeScore
    {
        get
        {
            return _runeScore;
        }
    }

    /// <summary>
    /// Localized quality names for quality levels 1 to 6, looked up once when the model is
    /// constructed.
    /// </summary>
    public Dictionary<int, string> runeQualityNameDic = new Dictionary<int, string>()
    {
        {1, LanguageManager.GetWord(1001902)},
        {2, LanguageManager.GetWord(1001903)},
        {3, LanguageManager.GetWord(1001904)},
        {4, LanguageManager.GetWord(1001905)},
        {5, LanguageManager.GetWord(1001906)},
        {6, LanguageManager.GetWord(5518)}
    };

    /// <summary>
    /// Six-digit hex color strings without a leading '#', keyed by the same quality levels 1 to 6.
    /// </summary>
    public Dictionary<int, string> runeQualityColorDic = new Dictionary<int, string>()
    {
        {1, "72c914" },
        {2, "32b4ff" },
        {3, "f100ff" },
        {4, "f7ae20" },
        {5, "fd0000" },
        {6, "f80979" },
    };

    /// <summary>
    /// Level gate for the red-dot checks below; 40 unless const config 4051 exists, in which case
    /// its ConstValue is used.
    /// </summary>
    private int _yinjiOpenLv = 40;
    /// <summary>
    /// Registers listeners only. Synced data is read later, when the self player is created,
    /// because RoleControl.MainRole may not exist yet at this point.
    /// </summary>
    public override void Init()
    {
        base.Init();

        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(4051);
        if (constCfg != null)
        {
            _yinjiOpenLv = (int)constCfg.ConstValue;
        }
        InitEvent();
        MsgRouter.instance.AddMsgListener<MsgResponseRuneCompose>(OnResponseRuneCompose);
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
    }

    /// <summary>
    /// Runs when selfPlayerCreated fires; the event payload is ignored.
    /// </summary>
    private void OnSelfDataInit(object obj)
    {
        InitSyncMapEvent();
    }

    /// <summary>
    /// The snapshot is taken before callbacks are registered, so the first read works on a
    /// consistent initial state and callbacks only deliver later changes. Add and update share one
    /// handler because both go through the same upsert.
    /// </summary>
    private void InitSyncMapEvent()
    {
        InitServerData();
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runeholelist.AddOnAddCallBack(OnUpdateRuneHoleItemInfo);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runeholelist.AddOnUpdateCallBack(OnUpdateRuneHoleItemInfo);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runeholelist.AddOnDelCallBack(OnDeleteRuneHoleItemInfo);

        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runedatalist.AddOnAddCallBack(OnUpdateRuneItemInfo);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runedatalist.AddOnUpdateCallBack(OnUpdateRuneItemInfo);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runedatalist.AddOnDelCallBack(OnDeleteRuneItemInfo);

        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runebuydata.AddOnAddCallBack(OnRuneBuyDataChange);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runebuydata.AddOnUpdateCallBack(OnRuneBuyDataChange);
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runebuydata.AddOnDelCallBack(OnRuneBuyDataChange);
        // Score changes come through a field callback rather than a map callback.
        RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.RegisterFieldUpdateCallBack("rune_score", RuneFightValueChange);
    }

    /// <summary>
    /// Runes are loaded before holes on purpose: UpdateRuneHoleItemInfo looks up each hole's uid in
    /// _getRuneItemInfoDic, and if the holes came first every filled hole would get a null runeCfg.
    /// </summary>
    private void InitServerData()
    {
        _runeHoleItemInfoDic.Clear();
        _getRuneItemInfoDic.Clear();
        _runeScore = RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.rune_score;

        Dictionary<object, object>.Enumerator runeItemInfoIEnumerator = RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runedatalist.GetMapIEnumerator();
        while (runeItemInfoIEnumerator.MoveNext())
        {
            RuneStruct runeItemInfo = runeItemInfoIEnumerator.Current.Value as RuneStruct;
            int uid = (int)runeItemInfoIEnumerator.Current.Key;
            UpdateRuneItemInfo(uid, runeItemInfo);
        }

        Dictionary<object, object>.Enumerator runeHoleItemInfoIEnumerator = RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.runeholelist.GetMapIEnumerator();
        while (runeHoleItemInfoIEnumerator.MoveNext())
        {
            int holeIndex = (int)runeHoleItemInfoIEnumerator.Current.Key;
            RuneHoleData runeHoleItemInfo = runeHoleItemInfoIEnumerator.Current.Value as RuneHoleData;
            UpdateRuneHoleItemInfo(holeIndex, runeHoleItemInfo);
        }
    }

    /// <summary>
    /// True when the role has reached the gate level and at least one hole is Unlock while some
    /// owned rune has a type not already found in a hole. For example, one Unlock hole plus runes
    /// of types 2 and 5, with type 2 already in a hole, returns true because of the type 5 rune.
    /// With no runes or no Unlock holes it returns false.
    /// </summary>
    public bool HasBlankHoleCanInsert()
    {
        if (RoleControl.MainRole.RoleBaseData._level < _yinjiOpenLv)
        {
            return false;
        }

        Dictionary<int, RuneHoleItemInfo>.Enumerator runeHoleIEnumerator = _runeHoleItemInfoDic.GetEnumerator();
        while (runeHoleIEnumerator.MoveNext())
        {
            RuneHoleItemInfo runeHoleItemInfo = runeHoleIEnumerator.Current.Value;
            // The inner scan does not depend on this hole, so the first Unlock hole decides the
            // result.
            if (runeHoleItemInfo.runeHoleState == RuneHoleState.Unlock)
            {
                Dictionary<int, RuneItemInfo>.Enumerator runeIEnumerator = _getRuneItemInfoDic.GetEnumerator();
                while (runeIEnumerator.MoveNext())
                {
                    RuneItemInfo runeItemInfo = runeIEnumerator.Current.Value;
                    if (!IsInsertSameTypeRune(runeItemInfo))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when the gate level is met and some Insert hole points to a rune that is still in the
    /// dictionary and reports CanUpgrade. Holes whose uid is missing are skipped and never throw.
    /// </summary>
    public bool HadInsertRuneCanUpgrade()
    {
        if (RoleControl.MainRole.RoleBaseData._level < _yinjiOpenLv)
        {
            return false;
        }

        Dictionary<int, RuneHoleItemInfo>.Enumerator runeHoleIEnumerator = _runeHoleItemInfoDic.GetEnumerator();
        while (runeHoleIEnumerator.MoveNext())
        {
            RuneHoleItemInfo runeHoleItemInfo = runeHoleIEnumerator.Current.Value;
            if (runeHoleItemInfo.runeHoleState == RuneHoleState.Insert && _getRuneItemInfoDic.ContainsKey(runeHoleItemInfo.runeHoleData.uid))
            {
                bool isCanUpgrade = _getRuneItemInfoDic[runeHoleItemInfo.runeHoleData.uid].CanUpgrade();
                if (isCanUpgrade)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Compares RuneType across every hole that has a config, whatever the hole state. A null
    /// config on either side never counts as a match, so a rune without config is always treated as
    /// a new type.
    /// </summary>
    public bool IsInsertSameTypeRune(RuneItemInfo runeItemInfo)
    {
        bool isInertSameType = false;
        Dictionary<int, RuneHoleItemInfo>.Enumerator runeHoleIEnumerator = _runeHoleItemInfoDic.GetEnumerator();
        while (runeHoleIEnumerator.MoveNext())
        {
            RuneHoleItemInfo runeHoleItemInfo = runeHoleIEnumerator.Current.Value;
            if (runeHoleItemInfo.runeCfg != null && runeItemInfo.runeCfg != null && runeHoleItemInfo.runeCfg.RuneType == runeItemInfo.runeCfg.RuneType)
            {
                return true;
            }
        }
        return isInertSameType;
    }

    /// <summary>
    /// Re-reads the score from the synced data instead of taking it from the callback.
    /// </summary>
    private void RuneFightValueChange()
    {
        _runeScore = RoleControl.MainRole.RoleBaseData.SyncData.player.rune_data.rune_score;
        EventManager.Send(EventEnum.OnRuneFightValueUpdate, null);
    }

    /// <summary>
    /// Upsert: an existing entry keeps its object and only its data is replaced. If the hole's uid
    /// is a known rune, the template id is copied from that rune; otherwise runeCfg is set to null
    /// so the hole counts as holding nothing.
    /// </summary>
    private void UpdateRuneHoleItemInfo(int holeIndex, RuneHoleData runeHoleData)
    {
        if (_runeHoleItemInfoDic.ContainsKey(holeIndex))
        {
            _runeHoleItemInfoDic[holeIndex].runeHoleData = runeHoleData;
        }
        else
        {
            RuneHoleItemInfo runeHoleItemInfo = new RuneHoleItemInfo();
            runeHoleItemInfo.runeHoleData = runeHoleData;
            _runeHoleItemInfoDic.Add(holeIndex, runeHoleItemInfo);
        }

        if (_getRuneItemInfoDic.ContainsKey(runeHoleData.uid))
        {
            _runeHoleItemInfoDic[holeIndex].runeTemplateId = _getRuneItemInfoDic[runeHoleData.uid].runeInfo.rune_id;
        }
        else
        {
            _runeHoleItemInfoDic[holeIndex].runeCfg = null;
        }
    }

    /// <summary>
    /// Existing entries are changed in place so RuneItemInfo references held elsewhere stay valid.
    /// A new entry gets its uid set only here. Hole entries are not updated here.
    /// </summary>
    private void UpdateRuneItemInfo(int uid, RuneStruct runeData)
    {
        RuneItemInfo runeItemInfoDataTemp = null;
        if (_getRuneItemInfoDic.ContainsKey(uid))
        {
            runeItemInfoDataTemp = _getRuneItemInfoDic[uid];
            runeItemInfoDataTemp.runeInfo = runeData;

            _getRuneItemInfoDic[uid] = runeItemInfoDataTemp;
        }
        else
        {
            runeItemInfoDataTemp = new RuneItemInfo();
            runeItemInfoDataTemp.runeInfo = runeData;
            runeItemInfoDataTemp.uid = uid;
            _getRuneItemInfoDic.Add(uid, runeItemInfoDataTemp);
        }
    }

    /// <summary>
    /// The map key is ignored and the hole index is read from the value, so the value must be a
    /// RuneHoleData, otherwise the next line throws.
    /// </summary>
    private void OnUpdateRuneHoleItemInfo(object key, object value)
    {
        RuneHoleData runeHoleData = value as RuneHoleData;
        int holeIndex = runeHoleData.hole_index;
        UpdateRuneHoleItemInfo(holeIndex, runeHoleData);
        EventManager.Send(EventEnum.OnRuneHoleItemInfoUpdate, holeIndex);
    }

    /// <summary>
    /// Removes the hole without sending any event, unlike the update path. A missing index only
    /// logs a localized message with the index.
    /// </summary>
    private void OnDeleteRuneHoleItemInfo(object key, object value)
    {
        RuneHoleData runeHoleData = value as RuneHoleData;
        int holeIndex = runeHoleData.hole_index;
        if (_runeHoleItemInfoDic.ContainsKey(holeIndex))
        {
            _runeHoleItemInfoDic.Remove(holeIndex);
        }
        else
        {
            Debug.LogError( LanguageManager.GetWord(1001907) + holeIndex);
        }
    }

    /// <summary>
    /// The uid comes from the map key, which must box an int for the cast to work.
    /// </summary>
    private void OnUpdateRuneItemInfo(object key, object value)
    {
        int uid = (int)key;
        RuneStruct runeData = value as RuneStruct;
        UpdateRuneItemInfo(uid, runeData);
        EventManager.Send(EventEnum.OnRuneItemInfoUpdate, uid);
    }

    /// <summary>
    /// Add, update and delete on the buy map all send the same parameterless event; key and value
    /// are not used.
    /// </summary>
    private void OnRuneBuyDataChange(object key, object value)
    {
        EventManager.Send(EventEnum.WingStoneBuyDataUpdate, null);
    }
    /// <summary>
    /// The delete event is sent even when the uid was not present, after the error is logged.
    /// </summary>
    private void OnDeleteRuneItemInfo(object key, object value)
    {
        int uid = (int)key;
        if (_getRuneItemInfoDic.ContainsKey(uid))
        {
            _getRuneItemInfoDic.Remove(uid);
        }
        else
        {
            Debug.LogError(LanguageManager.GetWord(1001908) + uid);
        }
        EventManager.Send(EventEnum.OnDeleteRuneItem, null);
    }

    /// <summary>
    /// Quality 0 returns every rune that has a config, including RuneType 999. Any other quality
    /// returns exact matches and leaves out type 999. For example, quality 3 gives only Quality 3
    /// runes of other types. With fileterInsert set, inserted runes are skipped before the config
    /// check. Runes without config are logged and left out.
    /// </summary>
    public List<RuneItemInfo> GetRuneItemInfoListByQuality(int quality, bool fileterInsert = false)
    {
        List<RuneItemInfo> getItemList = new List<RuneItemInfo>();
        Dictionary<int, RuneItemInfo>.Enumerator runeItemInfoIEnumerator = _getRuneItemInfoDic.GetEnumerator();
        while (runeItemInfoIEnumerator.MoveNext())
        {
            RuneItemInfo runeItemInfo = runeItemInfoIEnumerator.Current.Value;
            if (fileterInsert && runeItemInfo.isInsert)
            {
                continue;
            }
            if (runeItemInfo.runeCfg == null)
            {
                Debug.LogError(LanguageManager.GetWord(1001909) + runeItemInfo.runeInfo.rune_id);
                continue;
            }

            if (quality == 0)
            {
                getItemList.Add(runeItemInfo);
            }
            else if (runeItemInfo.runeCfg.Quality == quality && runeItemInfo.runeCfg.RuneType != 999)
            {
                getItemList.Add(runeItemInfo);
            }
        }
        return getItemList;
    }

    /// <summary>
    /// Returns inserted, non-999 runes whose quality is at least the given value. For example,
    /// quality 4 gives inserted runes of quality 4, 5 and 6. isInsert is tested first, so only
    /// inserted runes reach the config comparison.
    /// </summary>
    public List<RuneItemInfo> GetInsertHoleRuneItemInfoListByMoreOrEqualQuality(int quality)
    {
        List<RuneItemInfo> getItemList = new List<RuneItemInfo>();
        Dictionary<int, RuneItemInfo>.Enumerator runeItemInfoIEnumerator = _getRuneItemInfoDic.GetEnumerator();
        while (runeItemInfoIEnumerator.MoveNext())
        {
            RuneItemInfo runeItemInfo = runeItemInfoIEnumerator.Current.Value;

            if (runeItemInfo.isInsert && runeItemInfo.runeCfg.Quality >= quality && runeItemInfo.runeCfg.RuneType != 999)
            {
                getItemList.Add(runeItemInfo);
            }
        }
        return getItemList;
    }

    /// <summary>
    /// The counterpart of GetRuneItemInfoListByQuality for RuneType 999 only. Quality 0 returns
    /// every type-999 rune, and any other value returns type-999 runes of exactly that quality.
    /// </summary>
    public List<RuneItemInfo> GetRuneJINGSHI(int quality)
    {
        List<RuneItemInfo> getItemList = new List<RuneItemInfo>();
        Dictionary<int, RuneItemInfo>.Enumerator runeItemInfoIEnumerator = _getRuneItemInfoDic.GetEnumerator();
        while (runeItemInfoIEnumerator.MoveNext())
        {
            RuneItemInfo runeItemInfo = runeItemInfoIEnumerator.Current.Value;
            if (runeItemInfo.runeCfg == null)
            {
                Debug.LogError(LanguageManager.GetWord(1001909) + runeItemInfo.runeInfo.rune_id);
                continue;
            }

            if (quality == 0 && runeItemInfo.runeCfg.RuneType == 999)
            {
                getItemList.Add(runeItemInfo);
            }
            else if (runeItemInfo.runeCfg.Quality == quality && runeItemInfo.runeCfg.RuneType == 999)
            {
                getItemList.Add(runeItemInfo);
            }
        }
        return getItemList;
    }

    /// <summary>
    /// Each request below only sends a message and does not change the local dictionaries.
    /// </summary>
    public void MsgRequestUseRune(int holeIndex, int uid)
    {
        MsgRequestUseRune msg = new MsgRequestUseRune()
        {
            hole_index = holeIndex,
            uid = uid
        };
        NetManager.SendMsg(msg);
    }

    public void MsgRequestUnloadRune(int holeIndex)
    {
        MsgRequestUnloadRune msg = new MsgRequestUnloadRune()
        {
            hole_index = holeIndex
        };
        NetManager.SendMsg(msg);
    }

    public void MsgRequestDecomposeRune(List<int> decomposeList)
    {
        MsgRequestDecomposeRune msg = new MsgRequestDecomposeRune()
        {
            decompose_list = decomposeList
        };
        NetManager.SendMsg(msg);
    }

    public void MsgRequestAllUnloadRune()
    {
        MsgRequestAllUnloadRune msg = new MsgRequestAllUnloadRune();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestRuneStrength(int uid)
    {
        MsgRequestRuneStrength msg = new MsgRequestRuneStrength()
        {
            uid = uid
        };
        NetManager.SendMsg(msg);
    }

    public void RequestRuneCompose(int composeId, List<int> runes)
    {
        MsgRequestRuneCompose msg = new MsgRequestRuneCompose()
        {
            compose_id = composeId,
            runes = runes
        };
        NetManager.SendMsg(msg);
    }


    /// <summary>
    /// Turns the compose result into an EquipComposeInfo with the same id and result and broadcasts
    /// it as EquipComposeUpdate.
    /// </summary>
    public void OnResponseRuneCompose(Msg msg, BaseConnector connector)
    {
        MsgResponseRuneCompose serverMsg = msg as MsgResponseRuneCompose;
        EventManager.Send(EventEnum.EquipComposeUpdate, new EquipComposeInfo()
        {
            compose_id = serverMsg.compose_id,
            result = serverMsg.result
        });
    }

    /// <summary>
    /// Empties the cached data for a role change. Registered listeners and _yinjiOpenLv are kept.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _runeHoleItemInfoDic.Clear();
        _getRuneItemInfoDic.Clear();
        _runeScore = 0;
    }
}

/// <summary>
/// Plain id/value pair with public fields and no behavior.
/// </summary>
public class AttriItem
{
    public int id;
    public int value;
}
