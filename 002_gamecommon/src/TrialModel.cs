/*
 * Handles the client side of the trial activity: it sends trial requests, reacts to server
 * replies, and maps mission numbers 1 to 10 to trial box ids through a static table filled in
 * Init. A successful difficulty choice closes the trial window and, half a second later, requests
 * entry to the wait map through the ban check. Once the local player is created, it subscribes to
 * changes of the synced challenge id and re-runs AddSpecialTrialNpc on each change.
 * GetTrialNpcBtnAction reads the same synced trial data to pick a button action.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class TrialModel : ModelBase
{
    //试炼其他NPCID
    public static int TRIAL_CHALLENGER_NPC_ID = 900;
    //入口NPCID
    public static int TRIAL_ENTER_NPC_ID = 13;
    //进入挑战标签地图后一个半小时规定时间，可失败进入失败标签地图次数（总共三次）
    public static int TRIAL_FAIL_TOTAL_COUNT = 2;
    /// <summary>
    /// Static, so it is shared by every instance; keys are mission numbers and values are box ids,
    /// one to one as filled in Init.
    /// </summary>
    private static Dictionary<int, int> _trialBoxMap = new Dictionary<int, int>();
    public override void Init()
    {        
        _trialBoxMap.Add(1, 1050);
        _trialBoxMap.Add(2, 1051);
        _trialBoxMap.Add(3, 1052);
        _trialBoxMap.Add(4, 1053);
        _trialBoxMap.Add(5, 1054);
        _trialBoxMap.Add(6, 1055);
        _trialBoxMap.Add(7, 1056);
        _trialBoxMap.Add(8, 1057);
        _trialBoxMap.Add(9, 1058);
        _trialBoxMap.Add(10, 1059);
        EventManager.Regist(EventEnum.selfPlayerCreated, RegistEvent);        
        MsgRouter.instance.AddMsgListener<MsgResponseTrialRefresh>(MsgResponseTrialRefresh);
        MsgRouter.instance.AddMsgListener<MsgResponseTrialChooseHard>(MsgResponseTrialChooseHard);        
    }

    /// <summary>
    /// Returns -1 for a mission with no box, including any call made before Init has filled the
    /// table.
    /// </summary>
    public static int GetTrialBoxIdByMission(int mission)
    {
        if (_trialBoxMap.ContainsKey(mission))
        {
            return _trialBoxMap[mission];
        }
        return -1;
    }

    private void MsgResponseTrialRefresh(Msg msg, BaseConnector connector)
    {
        MsgResponseTrialRefresh response = msg as MsgResponseTrialRefresh;
        // Only a result of 0 produces a tip; any other result is silent.
        if (response.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002256));
        }
        
    }

    private void DelayRequestTrialEnterWaitMap(int timerId)
    {
        MsgRequestTrialEnterWaitMap();
    }
    private int timerId;
    private void MsgResponseTrialChooseHard(Msg msg, BaseConnector connector)
    {
        MsgResponseTrialChooseHard response = msg as MsgResponseTrialChooseHard;
        if (response.result == 1)
        {
            UIManager.Instance.HideWnd<WndTrial>();
            // Cancels any pending delay before registering a new one, so repeated success replies
            // inside the half second lead to a single enter request.
            TimerManager.UnRegist(timerId);
            timerId = TimerManager.Regist(0.5f, DelayRequestTrialEnterWaitMap, 1);
        }
        else
        {
            // Reasons other than 1, 2 and 3 show no message.
            switch (response.reason)
            {
                case 1:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002257));
                    break;
                case 2:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002258));
                    break;
                case 3:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001762));
                    break;
            }
        }
    }

    /// <summary>
    /// Registers the challengeid field callback, then applies the current synced state once right
    /// away.
    /// </summary>
    private void RegistEvent(object obj)
    {
        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata.RegisterFieldUpdateCallBack("challengeid", OnTrialChallengerUpdate);
        AddSpecialTrialNpc();
    }

    public void MsgRequestTrialOpenBox()
    {
        MsgRequestTrialOpenBox msg = new MsgRequestTrialOpenBox();
        NetManager.SendMsg(msg);
    }

    public void AddSpecialTrialNpc()
    {

        // Removes the challenger NPC first, so a zero challenger model id leaves no such NPC
        // behind.
        EventManager.Send(EventEnum.OnTaskRemoveNpc, TRIAL_CHALLENGER_NPC_ID);

        SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
        
        if (data.challenmodelid != 0)
        {
            int npcId = TRIAL_CHALLENGER_NPC_ID;
            int npcType = data.challentype;
            int modelId = data.challenmodelid;
            string npcName = data.challengename;
        }
        else
        {
            // A zero model id is logged as an error only while the player is in the trial ready
            // scene.
            if (SceneControl.IsInTrialReadyScene)
            {
                Log.LogError("试炼challenmodelid数据为0");
            }
            
        }
    }

    private void OnTrialChallengerUpdate()
    {
        AddSpecialTrialNpc();
    }

    public void MsgRequestTrialEnterWaitMap()
    {
        // The send is wrapped so the same code runs either directly or after the player accepts
        // the confirm dialog.
        Action callback = () =>
        {
            MsgRequestTrialEnterWaitMap msg = new MsgRequestTrialEnterWaitMap();
            NetManager.SendMsg(msg);
        };

        BanType type = BanOperatorManager.CheckOperator(BanOperator.EnterTrialReadyScene);
        // Confirm asks first, Forbid shows a tip and sends nothing, and any other ban result sends
        // at once.
        if (type == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetError(460119),
                callback);
        }
        else if (type == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            callback();
        }

    }

    public void MsgRequestTrialChooseHard(HardType type)
    {
        MsgRequestTrialChooseHard msg = new MsgRequestTrialChooseHard();
        msg.hardtype = (int) type;
        NetManager.SendMsg(msg);
    }

    public void MsgRequestTrialEnterFightMap()
    {
        MsgRequestTrialEnterFightMap msg = new MsgRequestTrialEnterFightMap();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestTrialRefresh()
    {
        MsgRequestTrialRefresh msg = new MsgRequestTrialRefresh();
        NetManager.SendMsg(msg);
    }
    #region always get field by personal

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
  
    //根据宝箱ID获得宝箱序号 ，1,2,3,4.......
    public int GetMissionByBoxId(int boxId)
    {
        // Linear scan over the static table's values; for example, box 1052 yields mission 3, and
        // an unknown id yields -1.
        foreach (var item in _trialBoxMap)
        {
            if (item.Value == boxId)
            {
                return item.Key;
            }
        }
        return -1;
    }
    
    //根据挑战难度获取当前第mission次挑战渠道怪奖励
    public ConfigTrialbox GetTrialBoxData(int mission, int hardtype)
    {
        // Walks the config list in order and returns the first entry whose TrialId and Difficulty
        // both match, or null if none does.
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigTrialbox>();
        for (int i = 0, iMax = list.Count; i < iMax; i++)
        {
            var cfg = list[i] as ConfigTrialbox;
            if (cfg.TrialId == mission && cfg.Difficulty == hardtype)
            {
                return cfg;
            }
        }
        return null;
    }

    public int GetTrialNpcBtnAction
    {
        get
        {
            SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
            // State 2 takes priority over the fail flag: state 2 yields 2; otherwise isfail 0
            // yields 0 and any other isfail yields 1.
            if (data.state == 2) //领取宝箱领取
            {
                return 2;
            }
            else
            {
                if (data.isfail == 0) //挑战挑战
                {
                    return 0;
                }
                else
                {
                    return 1; //可以挑战件
                }
            }
        }
    }    
    #endregion
}
