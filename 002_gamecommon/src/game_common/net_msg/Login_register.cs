/*
 * Fills the message factory's table, mapping each numeric id to a message class, for login, role
 * and version-check messages. There is one RegCreator call per class. MsgFactory holds a creator
 * for each id listed here only after Register has run.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// Maps the login and role-list message ids to their classes. Each id is the MsgId that the
	/// class's constructor sets.
	/// </summary>
	public class Login_register
	{
		public static void Register()
		{
			// Requests and responses appear in pairs, such as MsgRequestLogin with
			// MsgResponseLogin and each MsgReqDb request with its Resp class. An id here and the
			// MsgId set in that class's constructor must be changed together.
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestLogin>(2252058586u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseLogin>(827577296u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestCreateRole>(2907060275u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseCreateRoleResult>(1576290851u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbFindAccount>(1050183250u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbFindAccountByPlayerId>(2548168074u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbSearchRoleList>(3178806826u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbSearchRoleListResp>(137554552u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbCreateRole>(2714194246u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDbCreateRoleResp>(2887834470u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRelogin>(1243929149u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReloginResp>(3220542277u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDelRole>(921467712u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqDelRoleResp>(2760555522u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqRoleListOfServer>(451833190u);
			MsgFactory.RegCreator<game_common.net_msg.MsgReqRoleListOfServerResp>(966171971u);
			MsgFactory.RegCreator<game_common.net_msg.MsgAskServerCurVersion>(1115453103u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRespServerCurVersion>(2739726589u);
			MsgFactory.RegCreator<game_common.net_msg.MsgConnectStateChange>(98133117u);
			// The remaining entries register alternative login request classes. None of them has
			// its own response class in this list; MsgResponseLogin is the only login response
			// registered here.
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestIOSLogin>(491639862u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestNormalIOSLogin>(1542495676u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestAbroadLogin>(3826673821u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestPCLogin>(787075624u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestFNSDKLogin>(2185701492u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequest9377IOSLogin>(3483296282u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestBraviTraIOSLogin>(3643858974u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestFensaRixIOSLogin>(4045151704u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestIxveTraIOSLogin>(1842728808u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestSydaViaIOSLogin>(3722832073u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestTorvivioIOSLogin>(416862084u);
		}
	}
}
