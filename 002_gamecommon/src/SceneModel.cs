/*
 * Keeps the current map id, the scene instance id and their map configs, and wraps the client's
 * scene requests: login, transfer, teleport, revival and Inception entry. Server messages
 * registered in Init update the ids, move the main role, show speech bubbles and show floor
 * rewards. Transfer requests pass through transfer checks and the operator ban check before a
 * message is sent, and that check may ask for confirmation or refuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class SceneModel : ModelBase
{
    protected int _sceneId = 0;//当前地图ID
    public int _lastSceneId = 0;//上一张地图的ID
    protected ConfigMapconfig _configMapConfig = null;
    protected ConfigMap _configMap = null;

    public int SceneId
    {
        get
        {
            return _sceneId;
        }
        // A nonzero id loads the map config and then the map config named by its mapResourceId; 0
        // clears both.
        set
        {
            _sceneId = value;
            if (_sceneId != 0)
            {
                _configMapConfig = ConfigManager.GetConfig<ConfigMapconfig>(value);
                _configMap = ConfigManager.GetConfig<ConfigMap>(_configMapConfig.mapResourceId);
            }
            else
            {
                _configMapConfig = null;
                _configMap = null;
            }
        }
    }

    public ConfigMapconfig ConfigMapConfig
    {
        get
        {
            return _configMapConfig;
        }
    }

    public ConfigMap ConfigMap
    {
        get
        {
            return _configMap;
        }
    }
    private uint _sceneUid = 0;     //当前副本的 scence id
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgMapUrl>(OnMsgMapUrl);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponsePassPlayer>(OnMsgPlayerTransferPosResponse);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgGameObjSpeak>(OnMsgGameObjSpeak);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponsePassInception>(OnPassInception);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseInceptionKiller>(OnInceptionKiller);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgPlayerMoveResp>(OnMsgPlayerMoveResp);
    }

    //玩家进入场景
    public void MsgRequestLoginScene(uint playerId, int verifycode)
    {
        // Builds the login request from the player id and the verification code and sends it
        // without waiting for a reply.
        game_common.net_msg.MsgRequestLoginScene req = new game_common.net_msg.MsgRequestLoginScene();
        req.playerid = playerId;
        req.verifycode = verifycode;
        NetManager.SendMsg(req);
    }

    public uint SceneUid
    {
        get
        {
            return _sceneUid;
        }
    }

    private void OnMsgMapUrl(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        game_common.net_msg.MsgMapUrl rep = msg as game_common.net_msg.MsgMapUrl;
        // A nonzero errcode is logged and nothing is forwarded, so the current ids stay unchanged.
        if (rep.errcode != 0)
        {
            Log.LogError(string.Format("返回地图错误....code:{0}..", rep.errcode));
            return;
        }

        // Writes the field directly instead of going through SceneId, so ConfigMapConfig and
        // ConfigMap are not reloaded here.
        _sceneId = rep.mapid;
        _sceneUid = rep.sceneid;

        EventManager.Send(EventEnum.onMsgMapUrl, msg);
    }

    public void RequestChangeScene(int transferId)
    {
        // The send is wrapped so the ban check can run it at once or only after the player
        // confirms.
        Action func = () =>
        {
            NetManager.SendMsg(new game_common.net_msg.MsgRequestTransferScene() { transferid = transferId });
        };

        // Confirm shows a confirmation dialog, and Forbid shows a message and sends nothing. Any
        // other result sends at once.
        BanType banType = BanOperatorManager.CheckOperator(BanOperator.Transfer);
        if (banType == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042)
                , LanguageManager.GetError(460119), func);
        }
        else if (banType == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            func();
        }
    }
    /// <summary>
    /// 通知服务器进入恶魔塔
    /// </summary>
    public void MsgNoftifyClientInDeamon()
    {
        // Both Demon Tower notices carry no fields, so only the message type tells the server
        // which way the player is moving.
        game_common.net_msg.MsgNoftifyClientInDeamon rep = new game_common.net_msg.MsgNoftifyClientInDeamon();
        NetManager.SendMsg(rep);
    }
    /// <summary>
    /// 通知服务器离开恶魔塔
    /// </summary>
    public void MsgNoftifyClientInNormal()
    {
        game_common.net_msg.MsgNoftifyClientInNormal rep = new game_common.net_msg.MsgNoftifyClientInNormal();
        NetManager.SendMsg(rep);
    }

    /// <summary>
    /// 玩家传送点传送回调
    /// </summary>
    /// <param name="msg"></param>
    private void OnMsgPlayerTransferPosResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        game_common.net_msg.MsgResponsePassPlayer rep = msg as game_common.net_msg.MsgResponsePassPlayer;

        int mapID = rep.mapid;
        game_common.net_msg.Point3 transferPos = rep.topos;

        //设置玩家位置
        int mapId = mapID;
        int secneId = SceneControl.CurScene.SceneId;
        // Only the position from the reply is applied to the main role.
        RoleControl.MainRole.SetPos(Util.P3ToV3(transferPos));

    }



    public void OnMsgGameObjSpeak(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        game_common.net_msg.MsgGameObjSpeak rep = msg as game_common.net_msg.MsgGameObjSpeak;
        // The speaker is looked up by id, and unknown speakers or speak ids without text are
        // ignored.
        RoleBase target = ControlManager.Get<RoleControl>().GetRole<RoleBase>(rep.who);
        if (target != null)
        {
            string content = LanguageManager.GetWord(rep.speakid);
            if (!string.IsNullOrEmpty(content))
            {
                EventManager.Send(EventEnum.onCharPopupTalk, new object[] { target, content });
            }
        }

    }

    /// <summary>
    /// 传送
    /// </summary>
    /// <param name="mapId"></param>
    public void PassPlayer(int mapId, Vector3 toPosition, Action callBack = null,
        ScenePassPlayerType passType = ScenePassPlayerType.Normal, bool force = false)
    {
		// Unless force is set, a scene that forbids transfer shows error 1018 and stops here.
		if (!force && !SceneControl.CanTransfer())
		{
			QuickTips.ShowErrorMsg(1018);
			return;
		}

        // A zero map id is only logged, and the request still goes on.
        if (mapId == 0)
        {
            Log.LogError("切换地图有误场景的mapid = " + mapId);
        }
        // Follows the same ban rules as RequestChangeScene but checks AutoWalk. callBack runs
        // right after the request is sent, not when the server replies.
        BanType banType = BanOperatorManager.CheckOperator(BanOperator.AutoWalk);
        if (banType == BanType.Confirm)
        {
            string title = LanguageManager.GetWord(1000042);
            string desc = LanguageManager.GetError(460119);
            Action onConfirm = () =>
               {
                   OnMsgRequestPassPlayer(mapId, toPosition, passType);
                   if (callBack != null)
                   {
                       callBack();
                   }
               };
            WndCommonConfirm.ShowConfirm(title, desc, onConfirm);
        }
        else if (banType == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            OnMsgRequestPassPlayer(mapId, toPosition, passType);
            if (callBack != null)
            {
                callBack();
            }
        }
    }

    private void OnMsgRequestPassPlayer(int mapId, Vector3 toPosition, ScenePassPlayerType passType = ScenePassPlayerType.Normal)
    {
        // Requests for the current map are dropped with a warning, and so are maps that
        // ChangeMapChecker refuses.
        if (_sceneId == mapId)
        {
            Log.LogWarning("客户端想要跳转到当前场景，非法");
            return;
        }




        if (!ChangeMapChecker.CanEnterMap(mapId, true))
        {
            return;
        }


        RequestPassPlayerDirect(mapId, toPosition, passType);
    }

    /// <summary>
    /// 传送
    /// </summary>
    /// <param name="mapId"></param>
    public void RequestPassPlayerDirect(int mapId, Vector3 toPos = default(Vector3), ScenePassPlayerType toType = ScenePassPlayerType.Normal)
    {
        // Sends without any transfer or ban checks; with the default toPos, Vector3.zero is sent
        // as the position.
        game_common.net_msg.MsgRequestPassPlayer msg = new game_common.net_msg.MsgRequestPassPlayer() { map_id = mapId, to_pos = Util.V3ToP3(toPos), to_type = (int)toType };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 公会副本传送
    /// </summary>
    /// <param name="mapId"></param>
    public void MsgRequestTeleportScene(uint sceneId, int x, int z, uint mapId, uint isCross)
    {
        // All five arguments go straight into the teleport request without checks.
        game_common.net_msg.MsgRequestTeleportScene msg = new game_common.net_msg.MsgRequestTeleportScene()
        {
            scene_id = sceneId,
            x = x,
            z = z,
            map_id = mapId,
            is_cross = isCross
        };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 查看玩家是否拥有复活许愿石
    /// </summary>
    /// <returns></returns>
    public bool IsCanUseRevivalCard()
    {
        // True when the bag holds at least one of item template 1073.
        int cardCnt = BagModel.NumOwn(1073, true);
        if (cardCnt > 0)
            return true;
        return false;
    }

    /// <summary>
    /// 玩家发起复活
    /// </summary>
    public void MsgDoRevival(int type)
    {
        // Types 1, 3, 5 and 8 use the item whenever one is owned. Any other type uses it only if
        // the current map's RevivalType is 5 or 8. use_item is always 1 or 0.
        int useItem = 0;
        if (type == 3)
            useItem = IsCanUseRevivalCard() ? 1 : 0;
        else if (type == 1 || type == 8)
            useItem = IsCanUseRevivalCard() ? 1 : 0;
        else if (type == 5)
            useItem = IsCanUseRevivalCard() ? 1 : 0;
        else
        {
            // Reads the current scene's map config, so a scene must be loaded when any other type
            // is sent.
            int revivalType = SceneControl.CurScene._configMapConfig.RevivalType;
            if (revivalType == 5 || revivalType == 8)
                useItem = IsCanUseRevivalCard() ? 1 : 0;
        }

        game_common.net_msg.MsgDoRevival msg = new game_common.net_msg.MsgDoRevival();
        msg.op_type = type;
        msg.use_item = useItem;
        NetManager.SendMsg(msg);

    }

    public void RequestEnterInception()
    {
        game_common.net_msg.MsgRequestEnterInception req = new game_common.net_msg.MsgRequestEnterInception();
        NetManager.SendMsg(req);
    }

    public void OnPassInception(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        game_common.net_msg.MsgResponsePassInception rep = msg as game_common.net_msg.MsgResponsePassInception;
        // The reward window opens only for a zero result with at least one item, and shows the
        // floor and the items.
        if (rep.result == 0 && rep.items.Count > 0)
        {
            List<game_common.net_msg.DungeonItemInfo> itemList = rep.items;
            ViewManager.Get<WndInceptionReward>().Show(rep.floor, itemList);

        }
    }

    private void OnMsgPlayerMoveResp(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
    }


    public void OnInceptionKiller(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {

    }
}
