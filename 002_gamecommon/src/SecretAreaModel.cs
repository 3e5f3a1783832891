/*
 * Client-side model for a team activity with a preparation phase and a battle phase. State and the
 * time value are read from GameActivityManager on each access, and the preparation phase is
 * checked first. Init registers this model for both activity ids, subscribes to server replies and
 * broadcasts, and listens for team changes. Activity switches are passed on as
 * OnSecretAreaStateChange. Requests go out through NetManager. Key counts arrive by broadcast into
 * KeyData, are cleared on leaving a team, and decide whether opening a silver or copper box first
 * asks for confirmation.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

/// <summary>
/// 秘境管理
/// </summary>
public class SecretAreaModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// Static, so one set is shared by every instance.
    /// </summary>
    public static HashSet<int> SecretAreaScenes = new HashSet<int>(); //秘境所在的场景

    /// <summary>
    /// Keyed by scene id. Each inner list is read as a pair of monster id then NPC id. It must be
    /// assigned before GetNpcId runs, because the lookup calls ContainsKey on it.
    /// </summary>
    public Dictionary<int, List<List<int>>> secretAreaMonsterCfgList;
    public SecretAreaState secretAreaState
    {
        get
        {
            GameActivityManager gameActivityMgr = ModelManager.Get<GameActivityManager>();
            // Preparation is checked before battle, so if both are enabled the state is Ready.
            if (gameActivityMgr.IsEnabled((int)ActivityType.SecretAreaPrepare))
            {
                return SecretAreaState.Ready;
            }
            else if (gameActivityMgr.IsEnabled((int)ActivityType.SecretAreBattle))
            {
                return SecretAreaState.Fight;
            }
            return SecretAreaState.NotOpen;
        }
    }

    public int leftTime
    {
        get
        {
            GameActivityManager gameActivityMgr = ModelManager.Get<GameActivityManager>();
            if (gameActivityMgr.IsEnabled((int)ActivityType.SecretAreaPrepare))
            {
                // Returns the close_time of whichever phase is enabled, with preparation first, or
                // 0 when neither is enabled.
                return gameActivityMgr.GetActivityInfo((int)ActivityType.SecretAreaPrepare).close_time;
            }
            else if (gameActivityMgr.IsEnabled((int)ActivityType.SecretAreBattle))
            {
                return gameActivityMgr.GetActivityInfo((int)ActivityType.SecretAreBattle).close_time;
            }
            return 0;
        }
    }

    public override void Init()
    {
        GameActivityManager.Register((int)ActivityType.SecretAreaPrepare, this);
        GameActivityManager.Register((int)ActivityType.SecretAreBattle, this);

        MsgRouter.instance.AddMsgListener<MsgResponseEnterSecretAreaPrepareScene>(this.MsgResponseEnterSecretAreaPrepareScene);
        MsgRouter.instance.AddMsgListener<MsgResponseEnterSecretAreaFightScene>(this.MsgResponseEnterSecretAreaFightScene);
        MsgRouter.instance.AddMsgListener<MsgResponseFightSecretArenaEnemy>(this.MsgResponseFightSecretArenaEnemy);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenSecretAreaBox>(this.MsgResponseOpenSecretAreaBox);
        MsgRouter.instance.AddMsgListener<MsgBroadcastRollDice>(this.MsgBroadcastRollDice);
        MsgRouter.instance.AddMsgListener<MsgBroadcastSecretAreaTeamKey>(this.MsgBroadcastSecretAreaTeamKey);
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, this.OnTeamStateChange);
    }

    private void OnTeamStateChange(object obj)
    {
        // Leaving a team clears the keys and notifies listeners with a null payload so they redraw
        // from the empty KeyData.
        if (!ModelManager.Get<TeamModel>().IsInTeam())
        {
            KeyData.SetData(null);
            EventManager.Send(EventEnum.OnReceiveKeyData, null);
        }
    }

    public int GetNpcId(int monsterId)
    {
        // With pairs [[101, 5001], [102, 5002]], monsterId 102 returns 5002. Entries shorter than
        // two are skipped, and a miss logs an error and returns 0.
        List<List<int>> secretAreaMonster = GetSecretAreaMonster();
        if (secretAreaMonster == null)
        {
            int sceneId = SceneControl.CurScene != null ? SceneControl.CurScene.SceneId : 0;
            Log.LogError(string.Format("地图id={0}的秘境ConfigSecretareaconfig数据不存在", sceneId));
            return 0;
        }

        foreach(List<int> item in secretAreaMonster)
        {
            if (item.Count >= 2 && item[0] == monsterId)
                return item[1];
        }
        // Reaching this line means GetSecretAreaMonster returned a list, which needs CurScene to
        // be non-null, so the SceneId read here has a scene.
        Log.LogError("ConfigSecretareaconfig配置有误 场景id：" + SceneControl.CurScene.SceneId + "   怪物id：" + monsterId);
        return 0;
    }

    private List<List<int>> GetSecretAreaMonster()
    {
        if (SceneControl.CurScene == null)
            return null;
        if (secretAreaMonsterCfgList.ContainsKey(SceneControl.CurScene.SceneId))
            return secretAreaMonsterCfgList[SceneControl.CurScene.SceneId];
        return null;
    }

    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        // Only the two registered activity ids trigger the event, and both use the same one.
        if (cfgActivity.ActivityId == (int)ActivityType.SecretAreaPrepare || cfgActivity.ActivityId == (int)ActivityType.SecretAreBattle)
        {
            EventManager.Send(EventEnum.OnSecretAreaStateChange);
        }
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        if (cfgActivity.ActivityId == (int)ActivityType.SecretAreaPrepare || cfgActivity.ActivityId == (int)ActivityType.SecretAreBattle)
        {
            EventManager.Send(EventEnum.OnSecretAreaStateChange);
        }
    }

    //当前队伍是否足够5人
    public bool EnoughTeamer()
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // Counts members without partners, minus GetLeaveFromTeamNum. For example, 6 members minus
        // 1 gives 5, which is enough.
        if (teamModel.GetTeamCountWithoutPartner() - teamModel.GetLeaveFromTeamNum() >= 5)
        {
            return true;
        }
        return false;
    }

    public void EnterFloor(EnterFloorType type)
    {
        // The enum value is sent as its int in the request's type field.
        MsgRequestEnterSecretAreaFightScene((int)type);
    }

    //请求进入准备秘境场景
    public void MsgRequestEnterSecretAreaPrepareScene()
    {
        MsgRequestEnterSecretAreaPrepareScene msg = new MsgRequestEnterSecretAreaPrepareScene();
        NetManager.SendMsg(msg);
    }

    //进入秘境准备场景返回
    private void MsgResponseEnterSecretAreaPrepareScene(Msg msg, BaseConnector connector)
    {

    }

    //请求进入战斗秘境场景
    public void MsgRequestEnterSecretAreaFightScene(int type)
    {
        MsgRequestEnterSecretAreaFightScene msg = new MsgRequestEnterSecretAreaFightScene();
        msg.type = type;
        NetManager.SendMsg(msg);
    }

    //进入秘境战斗场景返回
    private void MsgResponseEnterSecretAreaFightScene(Msg msg, BaseConnector connector)
    {

    }

    //请求挑战宝箱怪
    public void MsgReqestFightSecretArenaEnemy(uint uid)
    {
        MsgReqestFightSecretArenaEnemy msg = new MsgReqestFightSecretArenaEnemy();
        msg.monster_uid = uid;
        NetManager.SendMsg(msg);
    }

    //挑战宝箱怪结果返回
    private void MsgResponseFightSecretArenaEnemy(Msg msg, BaseConnector connector)
    {

    }

    public SecretAreaKeyData KeyData = new SecretAreaKeyData();

    /// <summary>
    /// Box template ids compared against tempId in OpenSecretAreaBox.
    /// </summary>
    private static readonly int SilverBoxID = 170003;
    private static readonly int CopperBoxID = 170004;
    public void OpenSecretAreaBox(int tempId, uint id )
    {
        // A silver box asks for confirmation only when gold keys are held and no silver keys;
        // otherwise it opens directly.
        if (tempId == SilverBoxID)
        {
            if (KeyData.gold > 0 && KeyData.silver <= 0)
            {
                var content = LanguageManager.GetWord(90004);
                content = string.Format(content, LanguageManager.GetWord(1001894), LanguageManager.GetWord(1001895));
                // Confirming sends the open request; the method returns without sending, so
                // declining sends nothing.
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), content, () =>
                {
                    MsgRequestOpenSecretAreaBox(id);
                }, null, 0, 0, ConfirmTickType.Cancel);
                return;
            }
        }
        else if (tempId == CopperBoxID)
        {
            // A copper box asks for confirmation when gold or silver keys are held but no copper
            // keys.
            if (KeyData.gold > 0 || KeyData.silver > 0)
            {
                if (KeyData.copper <= 0)
                {
                    var content = LanguageManager.GetWord(90004);

                    // Silver is checked before gold for the message text. For example, gold 1,
                    // silver 0, copper 0 formats with words 1001896 and 1001895.
                    if (KeyData.silver > 0)
                    {
                        content = string.Format(content, LanguageManager.GetWord(1001896), LanguageManager.GetWord(1001894));
                    }
                    else if (KeyData.gold > 0)
                    {
                        content = string.Format(content, LanguageManager.GetWord(1001896), LanguageManager.GetWord(1001895));
                    }
                    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), content, () =>
                    {
                        MsgRequestOpenSecretAreaBox(id);
                    }, null, 0, 0, ConfirmTickType.Cancel);
                    return;
                }
            }
        }
        // Reached when no confirmation is needed, including any other template id.
        MsgRequestOpenSecretAreaBox(id);
    }

    //请求打开秘境宝箱
    public void MsgRequestOpenSecretAreaBox(uint uid)
    {
        MsgRequestOpenSecretAreaBox msg = new MsgRequestOpenSecretAreaBox();
        msg.inter_uid = uid;
        NetManager.SendMsg(msg);
    }

    //打开秘境宝箱返回
    private void MsgResponseOpenSecretAreaBox(Msg msg, BaseConnector connector)
    {
    }

    //请求摇色子
    public void MsgRequestRollDice()
    {
        MsgRequestRollDice msg = new MsgRequestRollDice();
        NetManager.SendMsg(msg);
    }

    private void MsgBroadcastRollDice(Msg msg, BaseConnector connector)
    {
        // The payload is cast with as, so the handler relies on the router delivering only this
        // message type.
        MsgBroadcastRollDice rec = msg as MsgBroadcastRollDice;

        List<TeamPlayer> playerList = ModelManager.Get<TeamModel>().selfTeamPlayerList;
        List<uint> sourceList = new List<uint>();
        // Player ids follow the order of selfTeamPlayerList at the moment the broadcast arrives.
        for (int i = 0, n = playerList.Count; i < n; i++)
        {
            sourceList.Add(playerList[i].playerid);
        }

        // Listeners receive an object array of the drop list followed by the player id list.
        EventManager.Send(EventEnum.OnReceiveRollItem, new object[] { rec.drop_item_list, sourceList });
    }

    private void MsgBroadcastSecretAreaTeamKey(Msg msg, BaseConnector connector)
    {
        MsgBroadcastSecretAreaTeamKey rec = msg as MsgBroadcastSecretAreaTeamKey;
        // KeyData is overwritten before the event, so listeners read the new counts from KeyData
        // rather than from the null payload.
        KeyData.SetData(rec);
        EventManager.Send(EventEnum.OnReceiveKeyData, null);
    }
}
