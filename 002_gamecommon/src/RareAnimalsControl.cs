/*
 * Tracks whether the player is in the rare animal scene or its hall, and reacts to events through
 * handlers registered in Init. NPC name tags show the current join count against MAX_JOIN_NUM.
 * Ranks and damage info are cleared when the player leaves the rare animal scene. Revival is
 * requested after the player's own death once the relive time has passed. Relive time changes and
 * rank replies are passed on as events or parsing.
 */
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 稀有动物
/// </summary>
public class RareAnimalsControl : ControlBase
{
    /* 最大参与人数 */
    private const int MAX_JOIN_NUM = 20;

    private RareAnimalsModel _model;
    private RoleControl _roleControl;
    private bool _isInRareAnimals;      /* 是否在野外的稀有动物挑战场景 */
    private bool _isInRareAnimalsHall;  /* 是否在稀有动物大厅 */

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<RareAnimalsModel>();
        _roleControl = ControlManager.Get<RoleControl>();

        EventManager.Regist(EventEnum.onMsgResponseRank, OnMsgResponseRank);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.Regist(EventEnum.onMsgResponseNpcInfo, OnMsgResponseNpcInfo);
        EventManager.Regist(EventEnum.onCreatedChar, OnCreateChar);
        EventManager.Regist(EventEnum.onRoleSelfDead, ListenSelfDead);
        CommonDataManager.Regist(CommonDataEnum.ReliveTime, ListenReliveTimeUpdate);
    }

    // 场景完成创建
    private void OnSceneInited(object obj)
    {
        // Work runs only when the scene kind changes, so moving between scenes of the same kind
        // keeps the data.
        bool is_rare = SceneControl.IsRareAnimals;
        if (_isInRareAnimals != is_rare)
        {
            _isInRareAnimals = is_rare;
            if (!is_rare)
            {
                _model.ClearAllRanks();
                PlayerDamageInfo.ClearRareAnimals();                
            }
        }

        // The hall flag is likewise updated only when it changes.
        bool is_rare_hall = SceneControl.IsRareAnimalsHall;
        if (_isInRareAnimalsHall != is_rare_hall)
        {
            _isInRareAnimalsHall = is_rare_hall;
            if (!is_rare)
            {
                _model.ClearAllRareNpcInfos();
            }
        }
    }

    // 稀有动物npc返回
    private void OnMsgResponseNpcInfo(object obj)
    {
        // For each rare NPC in the model whose role currently exists, sets the top label to the
        // join count over MAX_JOIN_NUM (7 joined gives "7/20"). It then broadcasts UpdateTxtName
        // so the name is redrawn.
        var iter = _model._rareNpcMap.GetEnumerator();
        while(iter.MoveNext())
        {
            RareNpc npc = iter.Current.Value;
            RoleNpc role = _roleControl.GetRole<RoleNpc>(npc.npc_uid);
            if(role != null)
            {
                RoleNpcData data = role.RoleBaseData;
                data.TopName = string.Format("{0}/{1}", npc.join_num, MAX_JOIN_NUM);
                EventManager.Send(EventEnum.UpdateTxtName, role);   // 刷新one_name
            }
        }
    }

    // 角色创建
    private void OnCreateChar(object obj)
    {
        // Covers NPCs created after the info arrived: a new NPC whose id is in the map gets the
        // same label when it is created.
        RoleNpc role = obj as RoleNpc;
        if(role != null)
        {
            var dict = _model._rareNpcMap;
            if (dict == null) return;

            RoleNpcData roleData = role.RoleBaseData;
            uint id = roleData._id;
            if (_model._rareNpcMap.ContainsKey(id))
            {
                RareNpc npc = dict[id];
                roleData.TopName = string.Format("{0}/{1}", npc.join_num, MAX_JOIN_NUM);
                EventManager.Send(EventEnum.UpdateTxtName, role);   // 刷新one_name
            }
        }
    }

    // 自己角色死亡
    private void ListenSelfDead(object obj)
    {
        // Revives only inside the rare animal scene, and only when the relive time is missing
        // (treated as 0) or not later than the server time. Otherwise nothing happens here.
        if(SceneControl.IsRareAnimals && RoleControl.MainRole.RoleBaseData.IsDead)
        {
            KeyDataSync reliveTimeSync = CommonDataManager.Get(CommonDataEnum.ReliveTime);
            int reliveTime = reliveTimeSync == null ? 0 : reliveTimeSync.int_value;
            if(reliveTime <= Util.GetServerTime())
            {
                ModelManager.Get<SceneModel>().MsgDoRevival(0);
            }
        }
    }

    // 复活倒计时更新
    private void ListenReliveTimeUpdate(object obj)
    {
        EventManager.Send(EventEnum.OnReliveTimeUpdate, null);
    }

    // 请求排名返回
    private void OnMsgResponseRank(object obj)
    {
        PlayerDamageInfo.ParseRareAnimals();
    }
}
