/*
 * Keeps a static map from activity id to cross-server open day, rebuilt from scratch whenever a
 * MsgResponseGameActivityCross message arrives. While rebuilding, the handler also writes each day
 * into the in-memory daily-activity and season-rank configs and then sends
 * OnInterServiceOpenDayUpdate. The static getters read the map first and fall back to config
 * values or defaults.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

public class InterServiceModel : ModelBase
{
    private static readonly Dictionary<int, int> InterServiceDailyActivityOpenDayMap = new Dictionary<int, int>();

    private static int _groupNum = 0;

    public InterServiceModel()
    { }

    public override void Init()
    {
        base.Init();

        RegistEvents();
    }

    /// <summary>
    /// Lookup order is the message map, then a positive OpenWhenSeverDay from config, then 999.
    /// </summary>
    public static int GetDailyActivityInterServiceOpenDay(int activityId)
    {
        if (InterServiceDailyActivityOpenDayMap.ContainsKey(activityId))
        {
            return InterServiceDailyActivityOpenDayMap[activityId];
        }
        else
        {
            var configDailyactivites = ConfigManager.GetConfig<ConfigDailyactivites>(activityId);
            if (configDailyactivites.OpenWhenSeverDay > 0)
            {
                return configDailyactivites.OpenWhenSeverDay;
            }
        }

        return 999;
    }

    public static int GetDailyInterServiceDailyActivityGroupNum(int activityId)
    {
        // The shared static is overwritten on every call, and a stored 0 is reported as 1.
        _groupNum = CommonDataManager.Get(CommonDataEnum.AsgardGroupNum).int_value;
        if (_groupNum == 0)
        {
            return 1;
        }
        return _groupNum;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
        MsgRouter.instance.AddMsgListener<MsgResponseGameActivityCross>(ListenInterServiceOpenDayUpdate);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }

    private void ListenInterServiceOpenDayUpdate(Msg msg, BaseConnector connector)
    {
        var activitys = msg as MsgResponseGameActivityCross;
        InterServiceDailyActivityOpenDayMap.Clear();
        // The season configs are listed once so that each activity in the loop only scans this
        // list.
        var seasonConfigs = ConfigManager.GetConfigs<ConfigSeasonrank>().Cast<ConfigSeasonrank>().ToList();
        activitys.activitys.Foreach((v) =>
        {
            // Add needs each activity_id to appear once per message; a repeated id makes it throw.
            InterServiceDailyActivityOpenDayMap.Add(v.activity_id, v.cross_day);
            var configDailyactivites = ConfigManager.GetConfig<ConfigDailyactivites>(v.activity_id);
            if (configDailyactivites.OpenWhenSeverDay > 0)
            {
                // Only configs that already have a positive OpenWhenSeverDay take the message
                // value, so the getter's fallback returns it too.
                configDailyactivites.OpenWhenSeverDay = v.cross_day;
            }

            var seasonConfig = seasonConfigs.FirstOrDefault(vv => vv.DailyID == v.activity_id);
            if (seasonConfig != null)
            {
                seasonConfig.LocalSeason = v.cross_day;
            }

            // Activity 67 also copies its day into config 58's beforeOpenServiceDay.
            if (v.activity_id == 67)
            {
                var configDailyactivites2 = ConfigManager.GetConfig<ConfigDailyactivites>(58);
                configDailyactivites2.beforeOpenServiceDay = v.cross_day;
            }
        });
        // Sent after the whole list is applied, so listeners see the complete map and configs.
        EventManager.Send(EventEnum.OnInterServiceOpenDayUpdate);
    }
}
