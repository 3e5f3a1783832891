/*
 * Request carrying one wing fashion id as protobuf field 1, read and written the same way as the
 * weapon color unlock. Unknown fields that are read go to extend, and Write never sends them back.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 解锁对应的翅膀时装的颜色
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestUnlockWingFashionColor")]
	public class MsgRequestUnlockWingFashionColor : Msg
	{
		public MsgRequestUnlockWingFashionColor()
		{
			this.MsgId = 3309602685u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend starts null on every Read and is created only if a field other than 1
			// appears.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.wing_fashion_id = reader.ReadInt32();
				}
				else
				{
					luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, arg);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Only nonzero ids are written. An id of 1 encodes as 0x08 0x01.
			if (this.wing_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.wing_fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// 翅膀时装id
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "wing_fashion_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int wing_fashion_id;
	}
}
