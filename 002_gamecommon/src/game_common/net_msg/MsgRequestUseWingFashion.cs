/*
 * Request carrying a wing fashion id and a color id as protobuf fields 1 and 2, with the same
 * layout as the weapon fashion request. Read fills the ints from fields 1 and 2 and stores other
 * fields in extend. Write sends only nonzero values.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 装备翅膀时装
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestUseWingFashion")]
	public class MsgRequestUseWingFashion : Msg
	{
		public MsgRequestUseWingFashion()
		{
			this.MsgId = 18347254u;
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				switch (arg)
				{
				case 1:
					this.wing_fashion_id = reader.ReadInt32();
					break;
				case 2:
					this.color_id = reader.ReadInt32();
					break;
				default:
					// The Lua environment is fetched and extend is built only for field numbers
					// other than 1 and 2.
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
			// A wing_fashion_id of 2 with a color_id of 1 gives 0x08 0x02 0x10 0x01, in field
			// order.
			if (this.wing_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.wing_fashion_id, writer);
			}
			if (this.color_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.color_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// wing_fashion_id 翅膀时装id
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "wing_fashion_id", DataFormat = DataFormat.TwosComplement)]
		public int wing_fashion_id;

		/// <summary>
		/// 颜色的选择
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "color_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int color_id;
	}
}
