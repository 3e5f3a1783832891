/*
 * Register binds a list of message types to numeric ids through MsgFactory.RegCreator, with one
 * call per type.
 */
using ProtoBuf;
namespace game_common.net_msg
{
	public class ShenyinMsg_register
	{
		/// <summary>
		/// Each id equals the MsgId that the type's constructor sets, for example 3869003788 for
		/// MsgRequestShenyinDress; changing one side without the other leaves the two out of step.
		/// </summary>
		public static void Register()
		{
			// The u suffix makes each literal a uint, which values above int.MaxValue, such as
			// 3869003788, require.
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestShenyinDress>(3869003788u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseShenyinDress>(401311831u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestShenyinUnDress>(2719091617u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseShenyinUnDress>(1934959791u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestShenYinUseItemStrength>(2839664698u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestShenyinStrengthHole>(1121480235u);
			MsgFactory.RegCreator<game_common.net_msg.ShenYinDecomposeGrid>(2627227725u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestDecomposeShenYin>(3017617901u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestComposeShenYin>(2698395634u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseComposeShenYin>(1905332476u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestSplitShenyin>(199957972u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestShenYinFixBag>(799227392u);
			MsgFactory.RegCreator<game_common.net_msg.MsgRequestOpenShenYinBox>(3458030020u);
			MsgFactory.RegCreator<game_common.net_msg.MsgResponseOpenShenYinBox>(526022346u);
		}
	}
}
