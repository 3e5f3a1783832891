/*
 * Copy and Merge take two MsgRequestAbyssBossInfo instances and change neither of them.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{	
	public class MsgRequestAbyssBossInfoHelper
	{
		public static void Copy(MsgRequestAbyssBossInfo dest,MsgRequestAbyssBossInfo src)
		{}
		public static void Merge(MsgRequestAbyssBossInfo dest,MsgRequestAbyssBossInfo src)
		{}
	}
}
