/*
 * Reply carrying a fashion id, a clothes id and an own flag as protobuf fields 1 to 3. Read
 * switches on each header, reading two ints and a boolean and diverting any other field to a Lua
 * table created with MsgId. Write emits each field only when it holds a non-default value.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 解锁时装颜色的回复
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgResponseClothesColorUnlock")]
	public class MsgResponseClothesColorUnlock : Msg
	{
		public MsgResponseClothesColorUnlock()
		{
			this.MsgId = 1177298952u;
		}

		public override void Read(ProtoReader reader)
		{
			// Only extend is reset here, so fashion_id, clothes_id and own keep their previous
			// values when their fields are absent.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				switch (arg)
				{
				case 1:
					this.fashion_id = reader.ReadInt32();
					break;
				case 2:
					this.clothes_id = reader.ReadInt32();
					break;
				case 3:
					// The boolean is read from a varint field.
					this.own = reader.ReadBoolean();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, arg);
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fashion_id, writer);
			}
			if (this.clothes_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.clothes_id, writer);
			}
			// own is written only when true, as tag 0x18 followed by 0x01. A false value is
			// conveyed by leaving field 3 out.
			if (this.own)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(this.own, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// fashion_id 表示时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int fashion_id;

		/// <summary>
		/// clothes_id 表示时装中哪个衣服也就是身体哪个部位
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "clothes_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int clothes_id;

		/// <summary>
		/// own 全部解锁
		/// </summary>
		[DefaultValue(false), ProtoMember(3, IsRequired = false, Name = "own", DataFormat = DataFormat.Default)]
		public bool own;
	}
}
