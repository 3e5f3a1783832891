/*
 * Keeps the client's registry of synchronized scene objects and turns server messages into
 * EventManager events. Init must run before anything else: it creates the attribute and
 * information data, caches SceneControl and subscribes the handlers. addSyncObj events fill three
 * maps: players by player id, player bodies by player id, and every object by uid. removeSyncObj
 * events and DeleteSynObj remove entries from those maps, but DeleteSynObj keeps the local
 * player's ScenePlayer. Relogin and reconnection clear everything through ClearOnChangeRole, and
 * the request methods build messages and send them through NetManager, using SendFightMsg for
 * movement and skills.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Core.Net.SyncHandler;
using Core.Net;

public  class RoleModel : ModelBase
{
    /// <summary>
    /// Keyed by playerid rather than uid; adding a player again replaces the earlier entry.
    /// </summary>
    private Dictionary<uint, ScenePlayer> _scenePlayerMap = new Dictionary<uint, ScenePlayer>();
    private Dictionary<uint, PlayerBody> _scenePlayerBodyMap = new Dictionary<uint, PlayerBody>();
    /// <summary>
    /// Holds every added sync object by uid, including the players and bodies that are also in the
    /// two maps above.
    /// </summary>
    private Dictionary<uint, SyncObject> _syncObjMap = new Dictionary<uint, SyncObject>();
    /// <summary>
    /// Static, so PlayerId can be read without an instance; it stays 0 until a getRoleId event
    /// arrives.
    /// </summary>
    private static uint _playerId = 0;
    public static uint PlayerId { get { return _playerId; } } // 本机玩家ID

    public AttriData attriData;
    public InfomationData infomationData;
    private SceneControl _sceneControl;

    /// <summary>
    /// Id of the pending PK confirm countdown, or -1 when none is running.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Reused for each former-names response; it is cleared before being refilled.
    /// </summary>
    private List<string> tempNameList = new List<string>();

    public int level
    {
        // Reads through RoleControl.MainRole rather than the maps, so it depends on the main role
        // already being set.
        get { return RoleControl.MainRole.RoleBaseData.SyncData.player.level; }
    }

    public ScenePlayer SelfScenePlayer
    {
        get
        {
            // Prefers the ScenePlayer held by RoleControl.SelfData and falls back to a map lookup
            // by the local id; it returns null when neither source has it.
            if (RoleControl.SelfData != null)
                return RoleControl.SelfData.SyncData;
            return GetScenePlayer(_playerId);
        }
    }
    
    public Dictionary<uint, SyncObject>.Enumerator GetSceneObjIter()
    {
        // Returns the dictionary's struct enumerator, so iteration allocates nothing; adding
        // entries while it is in use invalidates it.
        return _syncObjMap.GetEnumerator();
    }

    public Dictionary<uint, ScenePlayer>.Enumerator GetScenePlayerIter()
    {
        return _scenePlayerMap.GetEnumerator();
    }

    public ScenePlayer GetScenePlayer(uint id)
    {
        // Returns null for an unknown id instead of throwing.
        if (_scenePlayerMap.ContainsKey(id))
            return _scenePlayerMap[id];
        return null;
    }

    public PlayerBody GetScenePlayerBody(uint id)
    {
        if (_scenePlayerBodyMap.ContainsKey(id))
            return _scenePlayerBodyMap[id];
        return null;
    }

    public SyncObject GetSceneObj(uint uid)
    {
        if (_syncObjMap.ContainsKey(uid))
            return _syncObjMap[uid];
        return null;
    }

    public void CallServerIsVisible(bool visible)
    {
        // The flag is inverted: visible true sends disable 0, and false sends disable 1.
        NetManager.SendMsg(new MsgChangeEnemyVisual()
        {
            disable = visible ? 0 : 1
        });
    }


    public override void Init()
    {
        base.Init();
        // Cached because MsgRequestPlayerMove reads the scene id from it, so moves can only be
        // sent after Init.
        _sceneControl = ControlManager.Get<SceneControl>();
        
        attriData = new AttriData();
        infomationData = new InfomationData();
        // The broadcasts registered here are re-sent as EventManager events with the typed message
        // as payload, so views listen to events rather than to MsgRouter.
        MsgRouter.instance.AddMsgListener<MsgPlayerMove>(OnMsgResponsePlayerMove);
        MsgRouter.instance.AddMsgListener<MsgUpdateGameObjPos>(OnMsgUpdateGameObjPos);
        MsgRouter.instance.AddMsgListener<MsgBroadCastUseSkill>(OnMsgResposeUseSkill);
        MsgRouter.instance.AddMsgListener<MsgBroadCasHurtSet>(OnMsgResposeHurtSet);
        MsgRouter.instance.AddMsgListener<MsgBroadCastHurt>(OnMsgResposeHurtSingle);
        MsgRouter.instance.AddMsgListener<MsgDropItem>(OnMsgDropItem);
        MsgRouter.instance.AddMsgListener<MsgKickPlayer>(OnMsgKickPlayer);

        MsgRouter.instance.AddMsgListener<MsgResponsePlayerPkOther>(MsgResponsePlayerPkOther);
        MsgRouter.instance.AddMsgListener<MsgNoticeOtherPlayerPk>(MsgNoticeOtherPlayerPk);


        MsgRouter.instance.AddMsgListener<MsgResponseNoticeHurtValue>(OnMsgResponseNoticeHurtValue);


        MsgRouter.instance.AddMsgListener<MsgOtherPlayerNameResponse>(OnMsgOtherPlayerNameResponse);
        MsgRouter.instance.AddMsgListener<MsgRespChangeSexCareer>(OnMsgRespChangeSexCareer);




        // addSyncObj and removeSyncObj carry SyncObject instances that feed the maps; getRoleId
        // carries the local player id.
        EventManager.Regist(EventEnum.addSyncObj, OnAddSyncObj);
        EventManager.Regist(EventEnum.removeSyncObj, OnRemoveSyncObj);
        EventManager.Regist(EventEnum.getRoleId, GetRoleId);
        

        // relogin监听
        EventManager.Regist(EventEnum.OnRelogin, OnRelogin);
        // Relogin and reconnection both empty the three maps and SyncObjMgr through
        // ClearOnChangeRole.
        EventManager.Regist(EventEnum.OnReConnection, OnReConnectionHander);
    }



    private void OnMsgResponseNoticeHurtValue(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onMsgResponseNoticeHurtValue, (MsgResponseNoticeHurtValue)msg);
    }



    private void GetRoleId(object obj)
    {
        // This is an unboxing cast: the payload must be a boxed uint, or it throws
        // InvalidCastException. The id is also passed to APM as a string.
        _playerId = (uint)obj;
        APM.Inst.uid = _playerId.ToString();
    }

   
    private void OnAddSyncObj(object obj)
    {
        // Payloads that are not a SyncObject are ignored. A ScenePlayer or PlayerBody goes into
        // its typed map first and then every object goes into the uid map, so a new player is not
        // yet findable by GetSceneObj when SyncPlayerAdd fires.
        SyncObject syncObj = obj as SyncObject;
        if (syncObj == null)
            return;
        if (syncObj is ScenePlayer)
        {
            ScenePlayer sceneObj = obj as ScenePlayer;
            OnScenePlayerAdd(sceneObj);
        }
        else if (syncObj is PlayerBody)
        {
            PlayerBody sceneObj = obj as PlayerBody;
            OnScenePlayerBodyAdd(sceneObj);
        }
        
        OnSyncObjAdd(syncObj);
    }
    
    private void OnScenePlayerAdd(ScenePlayer scenePlayer)
    {
        uint playerId = scenePlayer.playerid;
        // Add-or-replace: a repeated playerid overwrites the old ScenePlayer instead of throwing.
        if (!_scenePlayerMap.ContainsKey(playerId))
        {
            _scenePlayerMap.Add(playerId, scenePlayer);
        }
        else
        {
            _scenePlayerMap[playerId] = scenePlayer;
        }

        // syncSelfAdd fires only for the local player, and before SyncPlayerAdd. While _playerId
        // is still 0, this matches only a player whose id is 0.
        if (playerId == _playerId)
        {
            EventManager.Send(EventEnum.syncSelfAdd);
        }
            
        EventManager.Send(EventEnum.SyncPlayerAdd, playerId); 
    }

    private void OnScenePlayerBodyAdd(PlayerBody playerBody)
    {
        uint playerId = playerBody.playerid;
        if (!_scenePlayerBodyMap.ContainsKey(playerId))
        {
            _scenePlayerBodyMap.Add(playerId, playerBody);
        }
        else
        {
            _scenePlayerBodyMap[playerId] = playerBody;
        }
    }
    /// <summary>
    /// Public, so callers can register an object directly; it still sends SyncObjAdd with the uid.
    /// </summary>
    public void OnSyncObjAdd(SyncObject syncObj)
    {
        uint key = syncObj.uid;
        if (!_syncObjMap.ContainsKey(key))
        {
            _syncObjMap.Add(key, syncObj);
        }
        else
        {
            _syncObjMap[key] = syncObj;
        }
        
        EventManager.Send(EventEnum.SyncObjAdd,key);
    }
    private void OnRemoveSyncObj(object obj)
    {
        // Server-driven removal: isClientDel is false, so SyncObjDel is announced and SyncObjMgr
        // is left alone.
        SyncObject syncObj = obj as SyncObject;
        if (syncObj == null)
            return;
        DeleteSynObj(syncObj, false);
    }

    /// <summary>
    /// With isClientDel true (the default), no SyncObjDel is sent and the object is also removed
    /// from SyncObjMgr at the end. With false, SyncObjDel is sent before the maps change, so
    /// listeners can still look the object up by uid.
    /// </summary>
    public void DeleteSynObj(SyncObject delObj, bool isClientDel = true)
    {
        if (delObj == null)
            return;
        uint uid = delObj.uid;
        if (!isClientDel)
        {
            EventManager.Send(EventEnum.SyncObjDel, uid);
        }

        if (delObj is ScenePlayer)
        {
            uint pid = (delObj as ScenePlayer).playerid;
            // The local player's ScenePlayer stays in both maps, so SelfScenePlayer's fallback
            // still finds it. A client delete still calls SyncObjMgr.RemoveSyncObject for it.
            if (pid != _playerId)
            {
                if (_syncObjMap.ContainsKey(uid))
                {
                    _syncObjMap.Remove(uid);
                }
                if (_scenePlayerMap.ContainsKey(pid))
                {
                    _scenePlayerMap.Remove(pid);
                }
            }
        }
        else if(delObj is PlayerBody)
        {
            // Bodies are keyed by playerid in their own map but by uid in the shared map, so both
            // keys are used here.
            uint pid = (delObj as PlayerBody).playerid;
            if (_syncObjMap.ContainsKey(uid))
            {
                _syncObjMap.Remove(uid);
            }
            if (_scenePlayerBodyMap.ContainsKey(pid))
            {
                _scenePlayerBodyMap.Remove(pid);
            }
        }
        else
        {
            if (_syncObjMap.ContainsKey(uid))
                _syncObjMap.Remove(uid);
        }

        if (isClientDel)
            SyncObjMgr.singleton.RemoveSyncObject(delObj.uid);
    }


    public void InitData()
    {
        // Call only after the local ScenePlayer is known; before that, SelfScenePlayer yields
        // null.
        attriData.SeparateAttri(SelfScenePlayer);
    }

    // 发送移动请求
    public void MsgRequestPlayerMove(uint playerId, List<Point3> roads, int type = 0)
    {
        // mapid comes from the cached SceneControl, and type defaults to 0.
        MsgPlayerMove MsgPlayerMove = new MsgPlayerMove
        {
            mapid = _sceneControl.GetSceneId(),
            playerid = playerId,
            roads = roads,
            type = type
        };
        NetManager.SendFightMsg(MsgPlayerMove);
    }

    public void MsgRequestUseSkill( uint roleId, uint targetId, int skillId, Vector3 forward, Vector3 pos, uint skillUid )
    {
        // Only forward.x and forward.z are sent, as xinfo and yinfo; the y component of the
        // direction is dropped.
        MsgRequestUseSkill  msg = new MsgRequestUseSkill()
        {
            cast_eid = roleId,
            target_eid = targetId,
            skill_id = skillId,
            xinfo = forward.x,
            yinfo = forward.z,
            skill_move_pos = null,
            caster_pos = Util.V3ToP3(pos),
            casting_id = skillUid,
            lock_type = 1,
            cast_etype = 2,
			time = 0,
            is_carom = 0,
            verify_value = 0
        };
        NetManager.SendFightMsg(msg);
    }
    //计算客户端发送验符值
    private int GetMsgRequestUseSkillVerifyValue( MsgRequestUseSkill msg)
    {
        // Adds up the message fields, with each entity id reduced to its digit sum and each Point3
        // to its truncated x+y+z, then doubles and adds 17. Example: cast_eid 123 gives 6; with
        // cast_etype 2, skill_id 100, lock_type 1 and all else 0, the sum is 109, and 109*2+17 =
        // 235. Int sums wrap on overflow in the default unchecked context.
        int value = ChangeUint(msg.cast_eid) + msg.cast_etype
            + ChangeUint(msg.target_eid) + msg.target_etype + msg.skill_id + msg.sub_skill_id
            + ChangePoint3(msg.pos) + ChangePoint3(msg.caster_pos) + ChangePoint3(msg.skill_move_pos)
            + (int)msg.casting_id + msg.lock_type + (int)msg.xinfo + (int)msg.yinfo + (int)msg.is_carom;

        value = value * 2 + 17;

        return value;

    }

    private int ChangePoint3(Point3 pos)
    {
        // A missing point contributes 0. Each coordinate is truncated toward zero before adding,
        // so (1.9, -1.9, 2.5) gives 1 - 1 + 2 = 2.
        if (pos == null)
            return 0;

        return (int)pos.x+(int)pos.y+(int)pos.z;
    }
    private int ChangeUint(uint uid)
    {
        // Digit sum of the id: 4096 gives 4+0+9+6 = 19, and 0 gives 0.
        uint uidChange = uid;
        int uidInt = 0;
        while (uidChange>0)
        {
            uidInt += (int)(uidChange%10);
            uidChange /= 10;
        }
        return uidInt;
    }

    private int GetMsgRequestUseSkillVerifyValue(MsgRequestConfirmUseSkillSet msg)
    {
        // Same scheme as the overload above, applied to a confirmation set. It sums the casting
        // id, the caster's digit sum, the skill ids, the per-target total from
        // GetMsgConfirmUseSkill, the center point and the carom flag, then computes *2 + 17.
        int value =(int) msg.casting_id + ChangeUint(msg.cast_eid) + msg.cast_etype + msg.skill_id + msg.sub_skill_id+
            GetMsgConfirmUseSkill(msg.confirms) + ChangePoint3(msg.center_pos) + (int)msg.is_carom;
        value = value * 2 + 17;
        return value;
    }

    private int GetMsgConfirmUseSkill(List<MsgConfirmUseSkill> list)
    {
        MsgConfirmUseSkill skill = null;
        int total = 0;
        // Each confirmation adds its digit-summed target id, its truncated pos and move_to points
        // and its counters; an empty list gives 0.
        for (int i = 0, max = list.Count; i < max; i++)
        {
            skill = list[i];
            int value = ChangeUint(skill.target_eid) + skill.target_etype + ChangePoint3(skill.pos)
                + skill.context + ChangePoint3(skill.move_to) + (int)skill.hurt_angle + skill.hit_times
                + skill.need_change_pos_flag;
            total += value;
        }

        return total;
    }
    
    public void OnMsgRequestInterOpen(uint interUid, int tempId)
    {
        // tempId is sent as inter_id next to the object's uid.
        MsgRequestInterOpen msg = new MsgRequestInterOpen() { 
            iteruid = interUid,
            inter_id = tempId

        };
        NetManager.SendMsg(msg);
    }

    private void OnMsgResposeUseSkill(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onPlayerUseSkill, (MsgBroadCastUseSkill)msg);
    }

    private void OnMsgResponsePlayerMove(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onPlayerMove, (MsgPlayerMove)msg);
    }

 
    private void OnMsgUpdateGameObjPos(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onRoleBaseMove, (MsgUpdateGameObjPos)msg);
    }

    private void OnMsgResposeHurtSet(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onPlayerHurt, (MsgBroadCasHurtSet)msg);
    }

    private void OnMsgResposeHurtSingle(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.onPlayerHurtSingle, (MsgBroadCastHurt)msg);
    }

    private void OnMsgDropItem(Msg msg, BaseConnector connector)
    {
        MsgDropItem dmsg = (msg as MsgDropItem);

        // Items are paired by position: the i-th id in itemidlist goes with numlist[i]. Each pair
        // becomes its own AddDrop event with payload {itemId, count, x, y}, all at the message's
        // same x and y.
        List<int>.Enumerator iterItemId = dmsg.itemidlist.GetEnumerator();
        int index = 0;
        while (iterItemId.MoveNext())
        {
            object[] param = new object[] { iterItemId.Current, dmsg.numlist[index], dmsg.x, dmsg.y };
            EventManager.Send(EventEnum.AddDrop,param);
            ++index;
        }
    }

    private void OnMsgKickPlayer(Msg msg, BaseConnector connector)
    {
        MsgKickPlayer kickMsg = msg as MsgKickPlayer;
        // Only the kick reason is forwarded to listeners.
        EventManager.Send(EventEnum.OnMsgKickPlayer, kickMsg.reason);
    }

    public void MsgRequestPlayerPkOther(int playerId)
    {
        MsgRequestPlayerPkOther msg = new MsgRequestPlayerPkOther()
        {
             pk_player_id = playerId
        };
        NetManager.SendMsg(msg);
    }

    public void MsgRequestObserver(int playerId)
    {
        MsgRequestObserver msg = new MsgRequestObserver()
        {
            observerid = playerId
        };
        NetManager.SendMsg(msg);
    }

    private void MsgNoticeOtherPlayerPk(Msg msg, BaseConnector connector)
    {
        // PK invitations are ignored entirely while in a battle scene.
        if (SceneControl.IsInBattleScene)
            return;

        // A newer invitation cancels the previous countdown before starting its own, so only one
        // timer is tracked at a time.
        if (timerId != -1)
        {
            TimerManager.UnRegist(timerId);
            timerId = -1;
        }
        // The returned id is stored in timerId, so the accept and refuse handlers unregister
        // this countdown.
        timerId = TimerManager.Regist(15, (int id) => // 隐藏倒计时窗口
        {
            // Runs when the countdown fires and closes the confirm window if the player has not
            // answered.
            UIManager.Instance.HideWnd<WndCommonConfirm>();
        }, 1);

        // player_id is captured by the accept callback, which sends MsgRequestConfirmPk. The
        // refuse callback only stops the countdown and sends nothing.
        MsgNoticeOtherPlayerPk MsgNoticeOtherPlayerPk = msg as MsgNoticeOtherPlayerPk;
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000138),
            string.Format(LanguageManager.GetWord(1001871), MsgNoticeOtherPlayerPk.player_name), () =>
            {
                MsgRequestConfirmPk(MsgNoticeOtherPlayerPk.player_id);
                TimerManager.UnRegist(timerId);
                timerId = -1;
            }, () =>
            {
                TimerManager.UnRegist(timerId);
                timerId = -1;
            }, 0, 0, ConfirmTickType.Cancel);
        
    }

    private void MsgResponsePlayerPkOther(Msg msg, BaseConnector connector)
    {
        MsgResponsePlayerPkOther MsgResponsePlayerPkOther = msg as MsgResponsePlayerPkOther;
        // Only result 1 shows a tip; other results are ignored here.
        if (MsgResponsePlayerPkOther.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001872));
        }
    }

    private void MsgRequestConfirmPk(int playerId)
    {
        // Called only from the accept callback, with result fixed at 1.
        MsgRequestConfirmPk msg = new MsgRequestConfirmPk()
        {
            pk_player_id = playerId,
            result = 1
        };
        NetManager.SendMsg(msg);
    }

    /** 请求复活 */
    public void OnReqRelive()
    {
        MsgDoRevival msg = new MsgDoRevival();
        NetManager.SendMsg(msg);
    }

    // 换角色时清理相关数据
    public override void ClearOnChangeRole()
    {
        // Empties the maps and SyncObjMgr together so they stay consistent. _playerId is not
        // reset, so the local id survives until a new getRoleId event.
        if (_scenePlayerMap != null)
            _scenePlayerMap.Clear();
        if (_scenePlayerBodyMap != null)
            _scenePlayerBodyMap.Clear();
        if (_syncObjMap != null)
            _syncObjMap.Clear();
        if (SyncObjMgr.singleton != null)
            SyncObjMgr.singleton.RemoveAllSyncObject();
    }

    // 重新连接监听
    private void OnRelogin(object obj)
    {
        ClearOnChangeRole();
    }

    private void OnReConnectionHander(object obj)
    {
        ClearOnChangeRole();
    }


    public  int TreasureMapCount
    {
        get
        {
            // Returns 0 while the local ScenePlayer is unknown.
            if (SelfScenePlayer!=null)
            {
                return SelfScenePlayer.player.daily_treasuremap_get_num;
            }
            return 0;
        }
    }

    #region AI自动战斗
    /** 开启AI自动战斗 */
    public void MsgRequestOpenAiAutoBattle()
    {
        var msg = new MsgRequestOpenAiAutoBattle();
        NetManager.SendMsg(msg);
    }

    /** 关闭AI自动战斗  */
    public void MsgRequestStopAiAutoBattle()
    {
        var msg = new MsgRequestStopAiAutoBattle();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestSelectAttactTargetUid(uint targetUid)
    {
        var msg = new MsgRequestSelectAttactTargetUid()
        {
            targetuid= targetUid
        };
        NetManager.SendMsg(msg);
    }

    #endregion

    #region 技能的位移动作
    public void MsgRequestSkillMove(uint skillCastRoleId, uint moveRoleId, int skillId, int subSkillId, Point3 pos, uint skillUid)
    {
        // Reports a skill-driven move of moveRoleId to pos, tagged with the casting id skillUid,
        // over the fight channel.
        MsgRequestSkillMove msg = new MsgRequestSkillMove
        {
            cast_eid = skillCastRoleId,
            target_eid=moveRoleId,
            skill_id=skillId,
            sub_skill_id =subSkillId,
            pos=pos,
            casting_id = skillUid
        };
        NetManager.SendFightMsg(msg);
    }
    #endregion

    #region 名字中间件
    public void MsgOtherPlayerNameRequest(int playerId)
    {
        MsgOtherPlayerNameRequest vMsgOtherPlayerNameRequest = new MsgOtherPlayerNameRequest()
        {
            playerid = playerId
        };
        NetManager.SendMsg(vMsgOtherPlayerNameRequest);
    }

    private void OnMsgOtherPlayerNameResponse(Msg kmsg, BaseConnector connector)
    {
        MsgOtherPlayerNameResponse vMsgOtherPlayerNameResponse = kmsg as MsgOtherPlayerNameResponse;

        List<UseName> vNameList = vMsgOtherPlayerNameResponse.names;
        // OrderByDescending with ToList builds a new list sorted newest first by ctime, leaving
        // the response's list in its original order. The window receives tempNameList itself,
        // which the next response clears and refills.
        vNameList = vNameList.OrderByDescending(info => info.ctime).ToList();
        tempNameList.Clear();
        for (int i = 0; i < vNameList.Count; i++)
        {
            UseName vUseName = vNameList[i];
            tempNameList.Add(vUseName.name);
        }
        UIManager.Instance.GetWndIntance<WndOnceNames>().Show(tempNameList);
    }

    #endregion

    #region 角色性别  职业   归属账号

    private void OnMsgRespChangeSexCareer(Msg kmsg, BaseConnector connector)
    {
        MsgRespChangeSexCareer msgRespChangeSexCareer = kmsg as MsgRespChangeSexCareer;
        var result = msgRespChangeSexCareer.result;

        // Only result 1 is acted on; the alert's button calls SDKControl.SwitchUser to return to
        // login.
        if (result == 1)
        {
            ViewManager.Get<WndAlert>().Show("操作成功，请返回登录界面重新登录。","","重登", null,o=>
            {
                SDKControl.SwitchUser();
            });
        }
    }

    #endregion


}
