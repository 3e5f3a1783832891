/*
 * Handles the guild merge exchange with the server. Init registers listeners for three message
 * types, and the request methods each send one message. Both the info response and the merge
 * notice wrap the two guilds and open WndGuildMerageProto, as Applicant and as Receiver
 * respectively.
 */
using game_common.net_msg;
using ProtoBuf.Net;

public class GuildMerageModel : ModelBase
{
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseNeedMergeGuildInfo>(OnResNeedMergeGuildInfo);
        MsgRouter.instance.AddMsgListener<MsgNoticeMergeGuild>(OnNoticeMergeGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseMergeGuild>(OnResMergeGuild);
    }

    private void OnResNeedMergeGuildInfo(Msg m, BaseConnector connector)
    {
        //数据返回 双方各有同意 拒绝
        MsgResponseNeedMergeGuildInfo msg = m as MsgResponseNeedMergeGuildInfo;
        GuildMergeItemInfo info0 = GuildMergeItemInfo.Prase(msg.guild_info1);
        GuildMergeItemInfo info1 = GuildMergeItemInfo.Prase(msg.guild_info2);

        // On the requesting side the window opens with neither guild selected.
        ViewManager.Get<WndGuildMerageProto>().Show(GuildMerageType.Applicant,info0,info1);
    }

    private void OnNoticeMergeGuild(Msg m, BaseConnector connector)
    {
        //推送 收到并附带简略信息 是否同意
        MsgNoticeMergeGuild msg = m as MsgNoticeMergeGuild;

        GuildMergeItemInfo info0 = GuildMergeItemInfo.Prase(msg.guild_info1);
        GuildMergeItemInfo info1 = GuildMergeItemInfo.Prase(msg.guild_info2);

        // Marks the guild whose name equals adopt_guild_name. If info0's name does not match,
        // info1 is marked, even when neither name matches.
        if (info0.mergeInfo.guild_name == msg.adopt_guild_name)
        {
            info0.IsSelected = true;
        }
        else
        {
            info1.IsSelected = true;
        }
        ViewManager.Get<WndGuildMerageProto>().Show(GuildMerageType.Receiver, info0, info1);
    }

    private void OnResMergeGuild(Msg m, BaseConnector connector)
    {

    }

    public void ReqNeedMergeGuildInfo()
    {
        MsgRequestNeedMergeGuildInfo msg = new MsgRequestNeedMergeGuildInfo();
        NetManager.SendMsg(msg);
    }

    public void ReqApplyMergeGuild(string guildName)
    {
        MsgRequestApplyMergeGuild msg = new MsgRequestApplyMergeGuild();
        msg.adopt_guild_name = guildName;
        NetManager.SendMsg(msg);
    }

    public void AgreeMergeGuild()
    {
        MsgRequestAgreeMergeGuild msg = new MsgRequestAgreeMergeGuild();
        NetManager.SendMsg(msg);
    }
}
