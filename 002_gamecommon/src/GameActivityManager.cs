/*
 * Tracks which game activities the server reports as open and lets other code react. Handlers are
 * registered per activity id in a static table. Each MsgReponsetAllActivity adds or removes
 * entries in _enabledActivities and calls the matching handler's enable or disable hook. It also
 * sends an NPC create or remove event when the config names an NPC. Init must run first, because
 * it sets the static instance used by IsOpen and subscribes to the messages.
 */
using game_common.net_msg;
using System.Collections.Generic;

public class GameActivityManager : ModelBase
{
    private static readonly Dictionary<int, IGameAcivityHandler> s_actyPlayHandlers = new Dictionary<int, IGameAcivityHandler>();

    private Dictionary<int, ActivityInfo> _enabledActivities = new Dictionary<int, ActivityInfo>();

    private const int LEVEL_MIN = 30;
    private static GameActivityManager s_inst;

    public static void Register(int gameactivityid, IGameAcivityHandler handler)
    {
        // A later registration for the same id replaces the earlier handler.
        s_actyPlayHandlers[gameactivityid] = handler;
    }

    public static bool IsOpen(int gameActivityID)
    {
        // Returns false until Init has stored an instance.
        return s_inst != null && s_inst.IsEnabled(gameActivityID);
    }

    public override void Init()
    {
        base.Init();

        s_inst = this;

        MsgRouter.instance.AddMsgListener<MsgReponsetAllActivity>(OnMsgReponsetAllActivity);
        MsgRouter.instance.AddMsgListener<MsgNoticePassDay>(OnMsgNoticePassDay);
    }

    private void OnSelfInit(object obj)
    {
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Switching role forgets every enabled activity without calling any disable hook.
        _enabledActivities.Clear();
    }

    public bool IsEnabled(int gameActivityID)
    {
        return _enabledActivities != null && _enabledActivities.ContainsKey(gameActivityID);
    }

    public ActivityInfo GetActivityInfo(int gameActivityID)
    {
        ActivityInfo info = null;
        if (_enabledActivities.TryGetValue(gameActivityID, out info))
        {
            return info;
        }
        return null;
    }

    private void OnMsgNoticePassDay(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        // Turns the server's day-change notice into the NewDay event with no payload.
        EventManager.Send(EventEnum.NewDay, null);
    }

    private void ReqAllActivitiyState()
    {
        //发送活动系统状态
        MsgRequestAllActivity msg = new MsgRequestAllActivity();
        NetManager.SendMsg(msg);
    }

    private void OnMsgReponsetAllActivity(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        //开启或关闭活动
        MsgReponsetAllActivity req = m as MsgReponsetAllActivity;

        // An empty or missing list changes nothing, so activities already enabled stay enabled.
        if (req.activity_list == null || req.activity_list.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < req.activity_list.Count; ++i)
        {
            ActivityInfo node = req.activity_list[i];
            // Entries without a ConfigGameactivity row are logged and skipped. The rest are keyed
            // by the config's ActivityId, not by node.id.
            ConfigGameactivity cfgActivity = ConfigManager.GetConfig<ConfigGameactivity>(node.id);
            if (cfgActivity == null)
            {
                Log.LogError("未配置的GameAcvity:" + node.id);
                continue;
            }

            // Disable fires only for an activity that is currently held, so a repeated close is
            // ignored. A repeated open overwrites the stored info and runs EnableActivity again.
            if (node.open_state == 0)
            {
                //活动关闭
                if (_enabledActivities.ContainsKey(cfgActivity.ActivityId))
                {
                    _enabledActivities.Remove(cfgActivity.ActivityId);
                    DisableActivity(cfgActivity);
                }
            }
            else
            {
                _enabledActivities[cfgActivity.ActivityId] = node;
                EnableActivity(cfgActivity, node);
            }
        }
    }

    private void EnableActivity(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        IGameAcivityHandler acityHandler = null;
        if (s_actyPlayHandlers.TryGetValue(cfgActivity.ActivityId, out acityHandler))
        {
            acityHandler.OnEnableAcivityPlay(cfgActivity, actyinfo);
        }

        if (cfgActivity.Npc > 0)
        {
            EventManager.Send(EventEnum.OnTaskCreateNpc, cfgActivity.Npc);
        }
    }

    private void DisableActivity(ConfigGameactivity cfgActivity)
    {
        IGameAcivityHandler acityHandler = null;
        if (s_actyPlayHandlers.TryGetValue(cfgActivity.ActivityId, out acityHandler))
        {
            acityHandler.OnDisableAcivityPlay(cfgActivity);
        }

        if (cfgActivity.Npc > 0)
        {
            EventManager.Send(EventEnum.OnTaskRemoveNpc, cfgActivity.Npc);
        }
    }

    public void ReqEnterActivityDemon(int monsterid, uint uid)
    {
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        if (roleModel.SelfScenePlayer == null || roleModel.SelfScenePlayer.player == null)
        {
            return;
        }
        game_common.net_msg.Player player = roleModel.SelfScenePlayer.player;
        TeamModel selfTeamModel = ModelManager.Get<TeamModel>();
        // Solo players need level LEVEL_MIN (30); a level 29 player sees tip 2021 and nothing is
        // sent.
        if (selfTeamModel.IsNotInTeam())
        {
            if (player.level < LEVEL_MIN)
            {
                QuickTips.ShowMsg(2021);
                return;
            }
        }
        else
        {
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            // In a team only the captain may ask, and every member in selfTeamPlayerList must
            // reach level 30. The first member below it is named in tip 2022.
            if (!teamModel.IsCaptain)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000027));
                return;
            }
            for (int i = 0; i < teamModel.selfTeamPlayerList.Count; i++)
            {
                if (teamModel.selfTeamPlayerList[i].level < LEVEL_MIN)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(2022, teamModel.selfTeamPlayerList[i].name));
                    return;
                }
            }
        }

        // The request carries the dungeon id that SealDemonModel maps from monsterid, plus the
        // given uid.
        NetManager.SendMsg(new MsgEnterActivityDemonRequest { demonid = ModelManager.Get<SealDemonModel>().GetDungeId(monsterid), uid = uid });
    }
}
