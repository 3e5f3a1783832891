/*
 * Client model for a dungeon mode: it sends requests to enter, observe or change a level limit,
 * and reads the player's current and limit class from synced role data. Init registers the
 * response listener. When the server answers a limit change, the handler raises an event carrying
 * the limit value from synced data. ReqEnterPlough first checks team member levels against a
 * configured minimum. It sends only when TeamModel.CanSelfDo is true, with either a random or a
 * caller-chosen dungeon id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

public class PloughModel : ModelBase
{
    public override void Init()
    {
        base.Init();

        // The handler ignores the message body, so the event carries whatever LimitAwardLv reads
        // from synced data at that moment.
        MsgRouter.instance.AddMsgListener<MsgModifyLimitTianGongClassResponse>(ModifyLimitTianGongClassResponse);
    }

    public int CurAwardLv
    {
        get
        {
            // Any link in this chain can be null before role data has synced; the getter then
            // returns 0.
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.player != null)
            {
                return RoleControl.SelfData.SyncData.player.tian_gang_class;
            }
            return 0;
        }
    }

    public int LimitAwardLv
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.player != null)
            {
                return RoleControl.SelfData.SyncData.player.limit_tian_gang_class;
            }
            return 0;
        }
    }

    public void ReqEnterPlough(int npcId, uint uid, int type)
    {
        // Fallback minimum used when config entry 5027 is absent; a config value is truncated to
        // int.
        int min = 50;

        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(5027);
        if (null != config)
        {
            min = (int)config.ConstValue;
        }

        // A non-empty result is formatted into the tip and blocks the request; only an empty
        // string lets entry go ahead.
        string name = ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(min);
        if (name != "")
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(100003), name));
            return;
        }
        if (ModelManager.Get<TeamModel>().CanSelfDo)
        {
            MsgEnterTianGangRequest msg = new MsgEnterTianGangRequest();
            msg.uid = uid;
            // Type 0 picks a random NPC from a config list, sends its CopyId and resets uid to 0.
            // Any other type sends npcId with the caller's uid. If the config, list or NPC is
            // missing, the message is still sent with dungon_id left unset.
            if (type == 0) // 随机进入
            {
                ConfigConstconfig config0 = ConfigManager.GetConfig<ConfigConstconfig>(5041);
                if (config0 != null)
                {
                    List<int> randList = RecyclePoolControl.GetCacheList<List<int>>(config0.ConstList, false);
                    if (randList != null && randList.Count > 0)
                    {
                        // Unity's int Range excludes the upper bound, so a list of 3 yields index
                        // 0, 1 or 2.
                        int i = UnityEngine.Random.Range(0, randList.Count);
                        ConfigNpc npc = ConfigManager.GetConfig<ConfigNpc>(randList[i]);
                        if (npc != null)
                        {
                            msg.dungon_id = npc.CopyId;
                            msg.uid = 0;
                        }
                        else
                        {
                            Log.LogError("随机天罡副本出错");
                        }
                    }
                }
            }
            else
            {
                msg.dungon_id = npcId;
            }

            NetManager.SendMsg(msg);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000027));
        }
    }

    // 请求观察入口
    public void ReqEnterObserver(uint unpcId)
    {
        MsgObserveTianGangRequest msg = new MsgObserveTianGangRequest();
        msg.uid = unpcId;

        NetManager.SendMsg(msg);
    }

    // 进入特殊的副本接口 配置表里面已经显示过了的副本，跳转过去
    public void ReqEnterOtherMap(int mapId)
    {
        SceneModel mSceneModel = ModelManager.Get<SceneModel>();
        // Only a scene transition to Vector3.zero through SceneModel; no server message is built
        // here.
        mSceneModel.PassPlayer(mapId, Vector3.zero, null, ScenePassPlayerType.Normal, false);
    }

    // 通知岗界岛限制等级的变化
    public void ModifyLimitTianGongClassRequest(int limitLv)
    {
        MsgModifyLimitTianGongClassRequest msg = new MsgModifyLimitTianGongClassRequest();
        msg.limit_class = limitLv;

        NetManager.SendMsg(msg);
    }

    private void ModifyLimitTianGongClassResponse(Msg _ms, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnPoughLimitLvChange, LimitAwardLv);
    }
}
