/*
 * Request carrying two optional ints, value and level_limit, for the auto-accept setting. Read
 * assigns fields 1 and 2 and passes other field numbers to a lazily created Lua table. Write sends
 * each field only when it is non-zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Sets whether applications are accepted automatically (value 1) and from which level.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRquestSetAutoAcceptJoin")]
	public class MsgRquestSetAutoAcceptJoin : Msg
	{
		public XLua.LuaTable extend;

		public MsgRquestSetAutoAcceptJoin()
		{
			MsgId = 3526193454u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int value = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"level_limit", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int level_limit = default(int);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					value = reader.ReadInt32();
					break;
				case 2:
					level_limit = reader.ReadInt32();
					break;
				default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Because 0 is never written, setting value to 0 produces no field 1 and the receiver
			// reads 0. For example, value 0 with level_limit 30 writes only field 2.
			if (this.value != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
			// A level_limit of 0 is also omitted, so value 0 together with level_limit 0 gives an
			// empty body.
			if (this.level_limit != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(level_limit, writer);
			}
		}
	}
}
