/*
 * Registers the mirror-arena record, data and refresh/challenge request and response types with
 * MsgFactory, each under its own numeric id, so the factory can build the matching type for an id.
 */
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	public class MirrorArenaMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MirrorFightRecord>(2285767834);
			MsgFactory.RegCreator<MirrorPetData>(1644529006);
			MsgFactory.RegCreator<MirrorAttendantData>(1764752555);
			MsgFactory.RegCreator<MirrorData>(3926539140);
			MsgFactory.RegCreator<MirrorBaseInfo>(3043281255);
			MsgFactory.RegCreator<MsgReqRefreshMirrorArenaEnemy>(4119719535);
			MsgFactory.RegCreator<MsgRespRefreshMirrorArenaEnemy>(3067973085);
			MsgFactory.RegCreator<MsgReqChallengeMirrorArenaEnemy>(3766532602);
			MsgFactory.RegCreator<MsgRespChallengeMirrorArenaEnemy>(3804759666);
		}
	}
}
