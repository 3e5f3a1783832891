/*
 * Carries two varint fields, dungon_id and uid, in a message whose type is fixed by the MsgId set
 * in the constructor. Read walks field headers until the reader returns zero, fills the known
 * fields, and passes any other field number to a Lua table that is created on first need. Write
 * emits only the non-zero known fields, and never extend.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgEnterWomenDayFightRequest")]
	public class MsgEnterWomenDayFightRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "dungon_id", DataFormat = DataFormat.TwosComplement)]
		public int dungon_id;
		[DefaultValue(0u), ProtoMember(2, IsRequired = false, Name = "uid", DataFormat = DataFormat.TwosComplement)]
		public uint uid;
		public MsgEnterWomenDayFightRequest()
		{
			this.MsgId = 3031715186u;
		}
		public override void Read(ProtoReader reader)
		{
			// Reset first so unknown fields from an earlier Read of this object do not survive;
			// declared fields missing from the stream keep their old values.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.dungon_id = reader.ReadInt32();
					continue;
				case 2:
					this.uid = reader.ReadUInt32();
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
			if (this.dungon_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.dungon_id, writer);
			}
			if (this.uid != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.uid, writer);
			}
		}
	}
}
