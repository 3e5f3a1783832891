/*
 * Copy and Merge leave dest unchanged, since MsgRequestSpendTransfer carries no typed fields and
 * its extend table is not copied.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
namespace game_common.net_msg
{
	public class MsgRequestSpendTransferHelper
	{
		public static void Copy(MsgRequestSpendTransfer dest, MsgRequestSpendTransfer src)
		{
		}
		
		public static void Merge(MsgRequestSpendTransfer dest, MsgRequestSpendTransfer src)
		{
		}
	}
}
