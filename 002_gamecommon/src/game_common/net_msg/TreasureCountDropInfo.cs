/*
 * Encodes and decodes two unsigned varint fields, id (1) and num (2). Read assigns them by field
 * number and keeps any other field in a Lua extension table created on demand; Write emits each
 * only when it is non-zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "TreasureCountDropInfo")]
	public class TreasureCountDropInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0u), ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public uint id;
		[DefaultValue(0u), ProtoMember(2, IsRequired = false, Name = "num", DataFormat = DataFormat.TwosComplement)]
		public uint num;
		public TreasureCountDropInfo()
		{
			this.MsgId = 1869752040u;
		}
		public override void Read(ProtoReader reader)
		{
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
					this.num = reader.ReadUInt32();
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
			if (this.num != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.num, writer);
			}
		}
	}
}
