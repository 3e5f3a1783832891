/*
 * Central model for the cross-server guild manor feature. It exposes four helpers, each created on
 * first property access, so their config reading happens only when first needed. PointId is read
 * from constant config when the type is first used. GetInterGuildName builds the
 * "server_{id}_{guild}" key used to match server-side guild names, and GetParsedGuildName splits
 * such keys. Init registers a selfPlayerCreated listener whose handler is empty.
 */
using System.Linq;
using System.Collections.Generic;

public class InterGuildManorModel : ModelBase
{
    /// <summary>
    /// 活动状态帮助类
    /// </summary>
    private InterGuildManorActivityStatusHelper _interGuildManorActivityStatusHelper;
    public InterGuildManorActivityStatusHelper ActivityStatusHelper
    {
        // Created on first access and then reused for the life of this model.
        get { return (_interGuildManorActivityStatusHelper ?? (_interGuildManorActivityStatusHelper = new InterGuildManorActivityStatusHelper())); }
    }

    /// <summary>
    /// 行会信息帮助类
    /// </summary>
    private InterGuildManorInfoHelper _interGuildManorInfoHelper;
    public InterGuildManorInfoHelper GuildInfoHelper
    {
        get { return (_interGuildManorInfoHelper ?? (_interGuildManorInfoHelper = new InterGuildManorInfoHelper())); }
    }

    /// <summary>
    /// 攻防对战帮助类
    /// </summary>
    private InterGuildManorFightInfoHelper _interGuildManorFightInfoHelper;
    public InterGuildManorFightInfoHelper FightInfoHelper
    {
        get { return (_interGuildManorFightInfoHelper ?? (_interGuildManorFightInfoHelper = new InterGuildManorFightInfoHelper())); }
    }

    /// <summary>
    /// 奖励帮助类
    /// </summary>
    private InterGuildManorRewardHelper _interGuildManorRewardHelper;
    public InterGuildManorRewardHelper RewardHelper
    {
        get { return (_interGuildManorRewardHelper ?? (_interGuildManorRewardHelper = new InterGuildManorRewardHelper())); }
    }
    // 积分道具id
    public static int PointId = (int)ConfigManager.GetConfig<ConfigConstconfig>(203001).ConstValue;

    public InterGuildManorModel()
    {
    }

    public override void Init()
    {
        base.Init();

        RegistEvents();
    }

    /// <summary>
    /// 拿到拼接的行会名字
    /// </summary>
    /// <returns></returns>
    public string GetInterGuildName()
    {
        // Returns an empty string when role data or the guild name is missing, so the name match
        // in InterGuildManorInfoHelper finds nothing.
        if(RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && !string.IsNullOrEmpty(RoleControl.SelfData.SyncData.guild_name))
        {
            // For example, server id 12 and guild "Dragon" give "server_12_Dragon".
            return string.Format("server_{0}_{1}", ModelManager.Get<LoginModel>().loginedServerForeId.ToString(), RoleControl.SelfData.SyncData.guild_name);
        }
        return "";
    }

    /// <summary>
    /// 拿到行会名字的分片
    /// </summary>
    /// <returns></returns>
    public static List<string> GetParsedGuildName(string name)
    {
        // "server_12_Dragon" becomes ["server", "12", "Dragon"], and a guild name that itself
        // contains '_' is split further, so index 2 then holds only its first part.
        return name.Split('_').ToList();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }
}
