/*
 * Registers the two women's-day messages with MsgFactory under the ids their constructors set as
 * MsgId.
 */
using ProtoBuf;
using UnityEngine;
namespace game_common.net_msg
{
	public class WomenDayMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgEnterWomenDayFightRequest>(3031715186u);
			MsgFactory.RegCreator<MsgWomenDayRecoverDyeRequest>(344111629u);
		}
	}
}
