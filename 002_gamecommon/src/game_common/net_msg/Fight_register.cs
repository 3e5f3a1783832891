/*
 * Registers ten fight-related message types with MsgFactory, pairing each type with a fixed
 * unsigned id in a single Register call.
 */
namespace game_common.net_msg
{
	using global::System;
	
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.IO;
	using global::ProtoBuf;
	using global::ProtoBuf.Meta;
	using global::ProtoBuf.Net;
	
	using global::XLua;
	
	
	public class Fight_register 
	{
		/// <summary>
		/// Each RegCreator line binds one message type to one literal id. Adding a fight message
		/// means adding another line with its type and id, and changing an id means editing it
		/// here.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestUseSkill>(2139944099u);
			
			MsgFactory.RegCreator<MsgBroadCastUseSkill>(421797613u);
			
			MsgFactory.RegCreator<MsgRequestUpdatePosByUseSkill>(1146752809u);
			
			MsgFactory.RegCreator<MsgConfirmUseSkill>(1567108015u);
			
			MsgFactory.RegCreator<MsgRequestConfirmUseSkillSet>(1934072336u);
			
			MsgFactory.RegCreator<MsgBroadCastHurt>(3019794854u);
			
			MsgFactory.RegCreator<MsgBroadCasHurtSet>(3211149737u);
			
			MsgFactory.RegCreator<MsgChangeEnemyVisual>(2357319421u);
			
			MsgFactory.RegCreator<MsgResponseNoticeHurtValue>(1771506085u);
			
			MsgFactory.RegCreator<MsgRequestSkillMove>(1638475807u);
		}
    }
}
