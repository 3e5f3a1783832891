/*
 * Binds each chess message class to a numeric id through MsgFactory.RegCreator. Each id equals the
 * MsgId that class's constructor sets, as ChessInfo (3483368980) and ChessPos (1295036458) show,
 * so a new message must be added here with the same number its constructor uses.
 */
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

#pragma warning disable 1591, 0612, 3021

namespace game_common.net_msg
{
	public class ChessMsg_register
	{
		public static void Register()
		{
			// Every call pairs a type with the id its constructor assigns: the three match
			// messages use 1320102861, 3144352647 and 1449203753 both here and in their
			// constructors.
			MsgFactory.RegCreator<MsgMatchChessRequest>(1320102861u);
			MsgFactory.RegCreator<MsgMatchChessResponse>(3144352647u);
			MsgFactory.RegCreator<MsgMatchChessStateResponse>(1449203753u);
			MsgFactory.RegCreator<ChessInfo>(3483368980u);
			MsgFactory.RegCreator<ChessPos>(1295036458u);
			MsgFactory.RegCreator<MsgCheckChessRequest>(2460218860u);
			MsgFactory.RegCreator<ChessPlayer>(1217838484u);
			MsgFactory.RegCreator<MsgCheckChessResponse>(4158529287u);
			MsgFactory.RegCreator<MsgLookCheckChessResponse>(3217330430u);
			MsgFactory.RegCreator<MsgMoveChessmenRequest>(1352535499u);
			MsgFactory.RegCreator<MsgMoveChessmenResponse>(1377212308u);
			MsgFactory.RegCreator<MsgChessChatRequest>(1665548927u);
			MsgFactory.RegCreator<MsgChessChatResponse>(2653501518u);
			MsgFactory.RegCreator<MsgChessResultResponse>(3543277883u);
			MsgFactory.RegCreator<MsgInviteChessRequest>(2818772188u);
			MsgFactory.RegCreator<MsgInviteChessResponse>(3510472530u);
			MsgFactory.RegCreator<MsgReceiveInviteChessResponse>(820250308u);
			MsgFactory.RegCreator<MsgAnswerInviteChessRequest>(3828629189u);
			MsgFactory.RegCreator<MsgQuitChessRequest>(565376381u);
		}
	}
}

#pragma warning restore 1591, 0612, 3021
