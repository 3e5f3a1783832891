/*
 * Encodes and decodes id (1, unsigned), state (2) and next_time (3) as varints. Read fills these
 * by field number and collects any other field through LuaProtoUtility into extend, which is built
 * lazily and keyed to this MsgId. Write emits each non-zero field in ascending field order.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "RpcWorldBossBaseInfo")]
	public class RpcWorldBossBaseInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0u), ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public uint id;
		[DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement)]
		public int state;
		[DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "next_time", DataFormat = DataFormat.TwosComplement)]
		public int next_time;
		public RpcWorldBossBaseInfo()
		{
			this.MsgId = 2457263037u;
		}
		public override void Read(ProtoReader reader)
		{
			// Unknown fields go into extend; starting from null makes extend non-null only when
			// this decode saw such a field.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.id = reader.ReadUInt32();
					continue;
				case 2:
					this.state = reader.ReadInt32();
					continue;
				case 3:
					this.next_time = reader.ReadInt32();
					continue;
				}
				LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
				if (this.extend == null)
				{
					this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
				}
				LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			// A zero state or next_time is not written, so the receiver cannot tell zero from an
			// absent field.
			if (this.state != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state, writer);
			}
			if (this.next_time != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.next_time, writer);
			}
		}
	}
}
