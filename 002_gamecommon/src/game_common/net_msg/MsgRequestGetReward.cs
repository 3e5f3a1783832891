/*
 * A request message with no fields, registered with MsgFactory under the same id its constructor
 * puts in MsgId. Read consumes nothing and Write emits nothing. Nothing in this class fills
 * extend, and Copy and Merge have nothing to transfer.
 */
using System;
using UnityEngine;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
public class Fireworks_register
{
public static void Register()
{
		MsgFactory.RegCreator<MsgRequestGetReward>(906301615);
}
}
		
		
		

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetReward")]
		public class MsgRequestGetReward : ProtoBuf.Net.Msg
		{
			public MsgRequestGetReward()
			{
				MsgId = 906301615;
			}
			
			
			
			
			public LuaTable extend;
						
			public override void Read(ProtoBuf.ProtoReader reader)
			{
			}
		
			public override void Write(ProtoBuf.ProtoWriter writer)
			{
			}
		
		
		}
}
		
namespace game_common.net_msg
{
	public class MsgRequestGetRewardHelper
	{
		public static void Copy(MsgRequestGetReward dest, MsgRequestGetReward src)
		{
		}

		public static void Merge(MsgRequestGetReward dest, MsgRequestGetReward src)
		{
		}
	}
}
