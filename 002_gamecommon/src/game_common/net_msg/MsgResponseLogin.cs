/*
 * Login response carrying result, account_id, verifycode, isnew, relogincode and
 * logined_server_fore_id. Read assigns each known field from its typed read and passes field
 * numbers outside 1 to 6 to the Lua extension table. Write emits only non-default values, in field
 * order, and writes the unsigned ids with WriteUInt32 to match the ReadUInt32 calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Result of the account login.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseLogin")]
	public class MsgResponseLogin : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseLogin()
		{
			MsgId = 827577296u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int result = default(int);

		/// <summary>
		/// account_id is unsigned and read with ReadUInt32, so the full uint range survives the
		/// round trip.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"account_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint account_id = default(uint);

		[ProtoMember(3, IsRequired = false, Name = @"verifycode", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int verifycode = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"isnew", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int isnew = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"relogincode", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int relogincode = default(int);

		[ProtoMember(6, IsRequired = false, Name = @"logined_server_fore_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint logined_server_fore_id = default(uint);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			// Fields absent from the stream keep their current values, which on a fresh instance
			// means 0.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					account_id = reader.ReadUInt32();
					break;
				case 3:
					verifycode = reader.ReadInt32();
					break;
				case 4:
					isnew = reader.ReadInt32();
					break;
				case 5:
					relogincode = reader.ReadInt32();
					break;
				case 6:
					logined_server_fore_id = reader.ReadUInt32();
					break;
				default:
					{
						// The extension table is built at most once per Read, and later unknown
						// fields are added to the same table.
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
			// A zero result is skipped like every other default, so a receiver treats a missing
			// field 1 as result 0.
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (this.account_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(account_id, writer);
			}
			if (this.verifycode != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(verifycode, writer);
			}
			if (this.isnew != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(isnew, writer);
			}
			if (this.relogincode != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(relogincode, writer);
			}
			// The unsigned server id uses the same Variant wire type as the signed fields; only
			// the write call differs.
			if (this.logined_server_fore_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(logined_server_fore_id, writer);
			}
		}
	}
}
