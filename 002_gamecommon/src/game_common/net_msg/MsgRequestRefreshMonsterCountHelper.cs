using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestRefreshMonsterCountHelper
	{
		/// <summary>
		/// No fields to copy or merge.
		/// </summary>
		public static void Copy(MsgRequestRefreshMonsterCount dest,  MsgRequestRefreshMonsterCount src)
		{
			// copy fields
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgRequestRefreshMonsterCount dest,  MsgRequestRefreshMonsterCount src)
		{
			// merge fields
		}
	}
}
