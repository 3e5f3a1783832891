/*
 * Holds world level data from the server reply and the bonus ratios derived from it.
 * MsgRequestWorldLevel sends the request; MsgResponseWorldLevel stores the server open time and
 * the world, average and effect levels, sets the static WorldLevelOpenLevel and sends
 * onGetWorldLevelInfo. CalcFixs then maps the role's distance from the effect level to an
 * experience ratio, and from the world level to a skill ratio, through the ConfigWorldleveleffect
 * ranges. Date helpers turn the open time into a day count and into the date of the next
 * ConfigWorldlevelconfig stage.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using game_common;
using ProtoBuf.Meta;
using ProtoBuf.Net;


public class WorldLevelModel : ModelBase
{
    /// <summary>
    /// Static so WorldLevelControl can read it without the model; stays 0 until the first reply
    /// arrives.
    /// </summary>
    public static int WorldLevelOpenLevel;

    /// <summary>
    /// Default 110, replaced in Init by config 250007 when that config exists.
    /// </summary>
    private int _worldOpenLv = 110;
    /// <summary>
    /// Epoch shifted by eight hours, so adding seconds since the Unix epoch gives a time eight
    /// hours ahead of UTC.
    /// </summary>
    private DateTime _zeroDate = new DateTime(1970, 1, 1, 8, 0, 0);
    private int _serveropentime;
    private int _worldLevel;
    private int _worldAverageLv;
    private int _effectlevel;
    private float _expRatio;           //经验加成系数
    private float _upGradeSkillRatio;     //进阶技能概率系数


    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseGetWorldLevel>(MsgResponseWorldLevel);

        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(250007);
        if (config != null)
        {
            _worldOpenLv = (int)config.ConstValue;
        }
    }

    public void MsgRequestWorldLevel()
    {
        MsgRequestGetWorldLevel lMsgRequestGetWorldLevel = new MsgRequestGetWorldLevel();
        NetManager.SendMsg(lMsgRequestGetWorldLevel);
    }

    public int Serveropentime
    {
        get { return _serveropentime; }
    }

    public void MsgResponseWorldLevel(Msg msg, BaseConnector connector)
    {
        MsgResponseGetWorldLevel lMsgResponseGetWorldLevel = msg as MsgResponseGetWorldLevel;
        _serveropentime = lMsgResponseGetWorldLevel.serveropentime;
        _worldLevel = lMsgResponseGetWorldLevel.worldlevel;
        _worldAverageLv = lMsgResponseGetWorldLevel.aveworldlevel;
        _effectlevel = lMsgResponseGetWorldLevel.effectlevel;
        if (_worldLevel > _worldOpenLv)
        {
            WorldLevelOpenLevel = _worldOpenLv;
        }
        else
        {
            WorldLevelOpenLevel = _worldOpenLv;
        }
        EventManager.Send(EventEnum.onGetWorldLevelInfo, null);
    }

    public float ExpRatio
    {
        get { return _expRatio; }
    }

    public float UpGradeSkillRatio
    {
        get { return _upGradeSkillRatio; }
    }

    /// <summary>
    /// Does nothing while the role is below WorldLevelOpenLevel or that level is under 30, which
    /// includes the 0 left before the first reply.
    /// </summary>
    public void CalcFixs(int roleLevel)
    {
        if (roleLevel < WorldLevelOpenLevel || WorldLevelOpenLevel < 30)
        {
            return;
        }

        // Each ratio resets to 1 and takes the first matching row's value divided by 100; e.g.
        // disLv 5 in a row with range 3 to 8 and Value 150 gives 1.5.
        int disLv = roleLevel - effectlevel;
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigWorldleveleffect>();
        _expRatio = 1.0f;
        for (int i = 0; i < list.Count; i++)
        {
            ConfigWorldleveleffect iter = list[i] as ConfigWorldleveleffect;
            if (disLv >= iter.DvalueLeft && disLv <= iter.DvalueRight)
            {
                _expRatio = iter.Value / 100.0f;
                break;
            }
        }

        disLv = roleLevel - _worldLevel;
        _upGradeSkillRatio = 1.0f;
        for (int i = 0; i < list.Count; i++)
        {
            ConfigWorldleveleffect iter = list[i] as ConfigWorldleveleffect;
            if (disLv >= iter.DvalueLeft && disLv <= iter.DvalueRight)
            {
                _upGradeSkillRatio = iter.ExVaule / 100.0f;
                break;
            }
        }
        EventManager.Send(EventEnum.onWorldLevelChanged, null);
    }

    /// <summary>
    /// Counts whole days from the 05:00 open date to now, with the open day as day 1; e.g. now 30
    /// hours after the open date gives 1 + 1 = 2.
    /// </summary>
    public int ServerOpenDays
    {
        get
        {
            DateTime serverOpenUI08 = ServerOpenDate;
            DateTime oriDataUI08 = _zeroDate.AddSeconds(ServerTime.seconds / 1000);
            TimeSpan diff = oriDataUI08 - serverOpenUI08;
            int diffDay = diff.Days + 1;
            return diffDay;
        }
    }

    DateTime ServerOpenDate
    {
        get
        {
            DateTime serverOpenTmp = _zeroDate.AddSeconds(_serveropentime);
            // 为了避免时区的影响，开服时间设定为05点，同时为保证客户端和服务端采用相同的逻辑，这里也取整到05点
            int year = serverOpenTmp.Year;
            int month = serverOpenTmp.Month;
            int day = serverOpenTmp.Day;
            // E.g. open times of 02:00 and 23:00 on the same day both give 05:00 of that day.
            DateTime ui05 = new DateTime(year, month, day, 5, 0, 0);
            return ui05;
        }
    }

    public int WorldLevel
    {
        get { return _worldLevel; }
    }


    public int worldAverageLv
    {
        get { return _worldAverageLv; }
    }

    public int effectlevel
    {
        get { return _effectlevel; }
    }

    /// <summary>
    /// Returns, as yyyy-MM-dd, the open date plus StartDay minus one days for the first config row
    /// in list order whose StartDay is still ahead, e.g. StartDay 8 gives the open date plus 7
    /// days; when none is ahead it returns word 1002309.
    /// </summary>
    public string NextWorldLevelOpenDate
    {
        get
        {
            List<ConfigBase> list = ConfigManager.GetConfigs<ConfigWorldlevelconfig>();
            int nowDay = ServerOpenDays;
            string defaltStr = LanguageManager.GetWord(1002309);
            for (int i = 0; i < list.Count; i++)
            {
                ConfigWorldlevelconfig iter = list[i] as ConfigWorldlevelconfig;
                if (nowDay < iter.StartDay)
                {
                    return (ServerOpenDate + new TimeSpan(iter.StartDay - 1, 0, 0, 0)).ToString("yyyy-MM-dd");
                }
            }
            return defaltStr;
        }
    }
}
