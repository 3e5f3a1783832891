/*
 * Keeps main-UI data: system preview entries with open and claimed state, red-point flags per
 * window, and icon lists built from config. Init turns ConfigSystempreopen into systemOpenInfoDic
 * keyed by ID and registers for the preview response and player creation. Player creation requests
 * preview data and recomputes isOpen from level against endLv. Each response refreshes open and
 * claimed state, shows WndOpenSystemII for the current level's entry (except on the first
 * response), then sends openSystemAwardInfoUpdate. Static helpers sort icon config by place and
 * store a zone-3 value in PlayerPrefs.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using ProtoBuf.Net;

public class MainUIModel : ModelBase
{
    private List<ConfigSystempreopen> _systemPreOpenCfgList = new List<ConfigSystempreopen>();
    public List<ConfigSystempreopen> systemPreOpenCfgList{get{return _systemPreOpenCfgList;}}

    /// <summary>
    /// Keyed by ConfigSystempreopen ID; the response handler looks up the current-level entry here
    /// by that ID.
    /// </summary>
    public Dictionary<int, SystemOpenInfo> systemOpenInfoDic = new Dictionary<int, SystemOpenInfo>();

    /// <summary>
    /// Red-point flags keyed by window name; this class only reads them.
    /// </summary>
    public Dictionary<string, bool> iconInZone2RedPoints = new Dictionary<string, bool>
    {
        {"WndRole", false},
        {"WndShanHaiZhi", false},
        {"WndArtifact", false},
        {"WndPetNew", false},
        {"WndBag", false},
        {"WndEquip", false},
        {"WndSkillLearn", false},
        {"WndGuild", false},
        {"WndShape", false},
        {"WndBigDipperView", false},
        {"WndAchieve", false},
    };

    private List<int> _systemOpenAwardList = new List<int>();
    public List<int> systemOpenAwardList{get { return _systemOpenAwardList; }}
    /// <summary>
    /// Suppresses the popup on the first response after player creation or a role change.
    /// </summary>
    private bool _isFirstRequestAward = true;

    public override void Init()
    {
        base.Init();

        systemOpenInfoDic.Clear();
        _systemPreOpenCfgList.Clear();

        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigSystempreopen>();
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigSystempreopen systemPreOpenCfg = configList[i] as ConfigSystempreopen;
            _systemPreOpenCfgList.Add(systemPreOpenCfg);
            // If two rows share an ID, the later row's template replaces the earlier one in the
            // same info object.
            if (systemOpenInfoDic.ContainsKey(systemPreOpenCfg.ID))
            {
                systemOpenInfoDic[systemPreOpenCfg.ID].template = systemPreOpenCfg;
            }
            else
            {
                SystemOpenInfo systemOpenInfo = new SystemOpenInfo();
                systemOpenInfo.template = systemPreOpenCfg;
                systemOpenInfoDic.Add(systemPreOpenCfg.ID, systemOpenInfo);
            }
        }
        MsgRouter.instance.AddMsgListener<MsgResponseSystemPreOpen>(OnMsgResponseSystemPreOpen);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
    }

    private void OnSelfPlayerCreated(object obj)
    {
        _isFirstRequestAward = true;
        MsgRequestSystemPreOpen();
        UpdateSystemInfo();
    }

    public void UpdateSystemInfo()
    {
        // Reads RoleBaseData._level, while GetCurLvNeedPreViewOpenSystem reads
        // SyncData.player.level.
        int curPlayerLv = RoleControl.MainRole.RoleBaseData._level;
        var it = systemOpenInfoDic.GetEnumerator();
        while (it.MoveNext())
        {
            SystemOpenInfo systemInfo = it.Current.Value;
            // Open once the level reaches endLv: with endLv 30, level 30 is open and level 29 is
            // not.
            if (curPlayerLv >= systemInfo.template.endLv)
            {
                systemInfo.isOpen = true;
            }
            else
            {
                systemInfo.isOpen = false;
            }
        }
    }
    
    public bool CurIconInZone2HasRedPoint()
    {
        bool hasRedPoint = false;
        var it = iconInZone2RedPoints.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Value)
            {
                hasRedPoint = true;
                break;
            }
        }
        return hasRedPoint;
    }

    public bool ModuleHasRedPoint(string moduleName)
    {
        bool hasRedPoint = false;
        // An unknown window name leaves hasRedPoint false.
        iconInZone2RedPoints.TryGetValue(moduleName, out hasRedPoint);
        return hasRedPoint;
    }
    public ConfigSystempreopen GetCurLvNeedPreViewOpenSystem()
    {
        int curPlayerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        for (int i = 0; i < _systemPreOpenCfgList.Count; i++)
        {
            ConfigSystempreopen systemPreOpenCfg = _systemPreOpenCfgList[i];
            // Returns the first row, in config order, with openLv <= level < endLv. For example,
            // openLv 20 and endLv 30 match level 25 but not level 30.
            if (systemPreOpenCfg != null && systemPreOpenCfg.openLv <= curPlayerLv && systemPreOpenCfg.endLv > curPlayerLv)
            {
                return systemPreOpenCfg;
            }
        }
        return null;
    }

    public static List<ConfigMainui> GetSameZoneUITemplate(int zoneId)
    {
        List<ConfigMainui> list = new List<ConfigMainui>();
        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigMainui>();
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigMainui mainUI = configList[i] as ConfigMainui;
            // Rows with subFunciton 1 are left out; the rest are sorted by place ascending, and
            // List.Sort may reorder rows with equal place.
            if (mainUI.zoneId == zoneId && mainUI.subFunciton != 1)
            {
                list.Add(mainUI);
            }
        }
        list.Sort(SortIconPlace);
        return list;   
    }
    public static int SortIconPlace(ConfigMainui a, ConfigMainui b)
    {
        if (a.place > b.place)
        {
            return 1;
        }
        else if (a.place < b.place)
        {
            return -1;
        }
        return 0;
    }

    public static List<ConfigMainui> GetFightFunctionIconTemplateList()
    {
        List<ConfigMainui> list = new List<ConfigMainui>();
        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigMainui>();
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigMainui mainUI = configList[i] as ConfigMainui;
            if (mainUI.fightPlace > 0)
            {
                
                // openCondition is "type,value,...", and every part must parse as an int or
                // int.Parse throws.
                List<string> openConditions = StringUtil.FormatStr2List(mainUI.openCondition, ',');
                if (openConditions != null)
                {
                    int conditionType = int.Parse(openConditions[0]);
                    List<int> conditionValues = new List<int>();
                    for (int j = 1; j < openConditions.Count; j++)
                    {
                        conditionValues.Add(int.Parse(openConditions[j]));
                    }
                    if (conditionType == 1)//等级开启
                    {
                        if (RoleControl.MainRole != null && ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= conditionValues[0])
                        {
                            list.Add(mainUI);
                        }
                        // A first value of 9999 adds the row whatever the player's level.
                        if (conditionValues[0] == 9999)
                        {
                            list.Add(mainUI);
                        }
                    }
                    else if (conditionType == 2)//完成任务开启
                    {
                        // Task condition: the row is added once if any listed task is finished.
                        // For example, "2,101,102" passes when either task 101 or 102 is done.
                        for (int k = 0; k < conditionValues.Count; k++)
                        {
                            if (ModelManager.Get<TaskModel>().IsFinishTask(conditionValues[k]))
                            {
                                list.Add(mainUI);
                                break;
                            }
                        }
                    }
                }
                
            } 
        }
        list.Sort(SortFightIconPlace);
        return list;
    }

    private static int SortFightIconPlace(ConfigMainui a, ConfigMainui b)
    {
        if (a.fightPlace > b.fightPlace)
        {
            return 1;
        }
        else if (a.fightPlace < b.fightPlace)
        {
            return -1;
        }
        return 0;
    }


    //zone3的三个按钮的状态
    public static int Grid3Operation
    {
        // Returns 0 when the key has never been saved.
        get { 
            if(PlayerPrefs.HasKey("grid3Operation"))
            {
                return PlayerPrefs.GetInt("grid3Operation");
            }
            return 0;
        }
        set { 
            PlayerPrefs.SetInt("grid3Operation",value);
        }
    }

    #region 领取系统预告奖励
    /// <summary>
    /// 领取奖励
    /// </summary>
    public void MsgRequestSystemPreOpenReward(int id)
    {
        MsgRequestSystemPreOpenReward netMsg = new MsgRequestSystemPreOpenReward();
        netMsg.reward_id = id;
        NetManager.SendMsg(netMsg);
    }
    /// <summary>
    /// 请求系统预告数据
    /// </summary>
    public void MsgRequestSystemPreOpen()
    {
        MsgRequestSystemPreOpen netMsg = new MsgRequestSystemPreOpen();
        NetManager.SendMsg(netMsg);
    }

    private void OnMsgResponseSystemPreOpen(Msg kmsg, BaseConnector connector)
    {
        MsgResponseSystemPreOpen netMsg = kmsg as MsgResponseSystemPreOpen;
        // Keeps a reference to the message's own list rather than a copy.
        _systemOpenAwardList = netMsg.reward_list;
        UpdateSystemInfo();
        // Claimed flags are cleared first, so the incoming list is treated as the full set of
        // claimed rewards.
        foreach (SystemOpenInfo info in systemOpenInfoDic.Values)
        {
            info.getAward = false;
        }
        for (int i = 0; i < netMsg.reward_list.Count; i++)
        {
            int id = netMsg.reward_list[i];
            if (systemOpenInfoDic.ContainsKey(id))
            {
                SystemOpenInfo systemOpenInfo = systemOpenInfoDic[id];
                systemOpenInfo.getAward = true;
            }
            else
            {
                // IDs in the reward list with no matching config entry are only logged.
                Debug.LogError("xxxxxxxxxxxxxxx");
            }
        }
        // With no entry in the current level window, the first-response flag is cleared and the
        // update event is not sent.
        ConfigSystempreopen curLvSystem = GetCurLvNeedPreViewOpenSystem();
        if (curLvSystem == null)
        {
            _isFirstRequestAward = false;
            return;
        }
        SystemOpenInfo systemInfo = systemOpenInfoDic[curLvSystem.ID];
        // The first response after player creation only clears the flag; later responses show the
        // window for the current entry.
        if (_isFirstRequestAward)
        {
            _isFirstRequestAward = false;
        }
        else
        {
            UIManager.Instance.GetWndIntance<WndOpenSystemII>().Show(systemInfo);
        }
        EventManager.Send(EventEnum.openSystemAwardInfoUpdate, null);
    }

    public bool CheckHasAwardCanGet()
    {
        bool hasAward = false;
        var it = systemOpenInfoDic.GetEnumerator();
        while (it.MoveNext())
        {
            SystemOpenInfo systemInfo = it.Current.Value;
            if (systemInfo.isOpen)
            {
                // Counts only open entries that have award items and are not yet claimed.
                if (systemInfo.template.awardItem != null && systemInfo.template.awardItem.Count > 0)
                {
                    if (!systemInfo.getAward)
                    {
                        return true;
                    }
                }
            }
        }
        return hasAward;
    }
    #endregion

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Lets the next player's first preview response pass without a popup.
        _isFirstRequestAward = true;
    }   
}

/// <summary>
/// Mutable per-entry state for one preview row: its config template, whether the player's level has
/// opened it, and whether its award was claimed.
/// </summary>
public class SystemOpenInfo
{
    private bool _isOpen;
    private bool _getAward;
    private ConfigSystempreopen _template;

    public bool isOpen
    {
        get { return _isOpen; }
        set { _isOpen = value; }
    }
    public bool getAward
    {
        get { return _getAward; }
        set { _getAward = value; }
    }
    public ConfigSystempreopen template
    {
        get { return _template; }
        set { _template = value; }
    }
}
