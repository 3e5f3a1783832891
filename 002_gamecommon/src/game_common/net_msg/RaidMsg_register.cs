/*
 * Registers five raid message types with MsgFactory, pairing each with its own fixed numeric id
 * through RegCreator.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class RaidMsg_register{
		
		public static void Register(){
			MsgFactory.RegCreator<RaidElemInfo>(3657886596u);
			MsgFactory.RegCreator<MsgRequestRaidInfo>(2371427504u);
			MsgFactory.RegCreator<MsgRaidInfo>(151272382u);
			MsgFactory.RegCreator<MsgRequestRaid>(3179094541u);
			MsgFactory.RegCreator<MsgResponseRaidSuccess>(3329132603u);
		}
	}

}
