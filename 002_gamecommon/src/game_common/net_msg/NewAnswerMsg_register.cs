/*
 * Registers all nine answer-message types with MsgFactory.RegCreator, AnswerRewardItem included,
 * under the same ids their constructors store in MsgId; changing an id in one place requires
 * changing it in the other.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg{
public class NewAnswerMsg_register
{
	public static void Register()
	{
		MsgFactory.RegCreator<MsgRequestAnswerInfo>(3677874594u);
		MsgFactory.RegCreator<MsgResponseAnswerInfo>(1563315392u);
		MsgFactory.RegCreator<MsgRequestStartAnswer>(756334058u);
		MsgFactory.RegCreator<MsgResponseQuestionInfo>(283042281u);
		MsgFactory.RegCreator<MsgResponseAnswerResult>(64898792u);
		MsgFactory.RegCreator<MsgRequestionAnswerQuestion>(1060126451u);
		MsgFactory.RegCreator<AnswerRewardItem>(839393797u);
		MsgFactory.RegCreator<MsgResponseAnswerReward>(1583740328u);
		MsgFactory.RegCreator<MsgRequestEndAnswer>(3058401479u);
	}
}
}
