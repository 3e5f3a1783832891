/*
 * Registers eleven limited-activity message types with MsgFactory, each under its numeric id. It
 * also declares the one request among them that has no fields, whose constructor sets the same id
 * it is registered under.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;
using XLua;
using game_common.net_msg;
namespace game_common.net_msg
{
	public class LimitActivityMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.MsgCheckChristmasActivityRequest>(1533289003u);
			MsgFactory.RegCreator<game_common.net_msg.MsgCheckChristmasActivityResponse>(4061630403u);
			MsgFactory.RegCreator<game_common.net_msg.MsgChristmasGrowthResponse>(2846153182u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestAllActivity>(3027885739u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReponsetAllActivity>(3354954257u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestNewYearExchangeGift>(1797396824u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestNewYearEnterDungeon>(1021557988u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNewYearBossRankRequest>(781395462u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNewYearBossRankResponse>(3082626226u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNewYearBossHpRequest>(1638799602u);
			MsgFactory.RegCreator<game_common.net_msg.MsgNewYearBossHpResponse>(220344201u);
		}
	}
	/// <summary>
	/// Has no protobuf members, so Read and Write leave the stream untouched.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgCheckChristmasActivityRequest")]
	[System.Serializable]
	public class MsgCheckChristmasActivityRequest : global::ProtoBuf.Net.Msg
	{
		public MsgCheckChristmasActivityRequest()
		{
		MsgId = 1533289003;
		}

		public global::XLua.LuaTable extend;
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}

	}
}
