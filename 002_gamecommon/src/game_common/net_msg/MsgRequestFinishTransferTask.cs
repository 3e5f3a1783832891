using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;
using global::System.Reflection;
using global::System.IO;

namespace game_common.net_msg
{
	/// <summary>
	/// Request with no fields of its own; only the message id is carried.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestFinishTransferTask")]
	public class MsgRequestFinishTransferTask : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds script-side extension fields; never filled here because Read ignores the payload.
		/// </summary>
		public LuaTable extend;
		
		public MsgRequestFinishTransferTask()
		{
			MsgId = 1789281084;
		}
		
		/// <summary>
		///  Read from stream
		/// </summary>
		/// <param name="reader"></param>
		public override void Read(ProtoReader reader)
		{
		}
		
		/// <summary>
		///  Write to a stream
		/// </summary>
		/// <param name="writer"></param>
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
