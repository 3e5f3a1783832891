/*
 * Request carrying a weapon fashion id and a color id as protobuf fields 1 and 2. Read dispatches
 * each header through a switch and sends unmatched fields to a lazily built Lua table. Write emits
 * the two ints as varints, skipping each one when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 装备武器时装
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestUseWeaponFashion")]
	public class MsgRequestUseWeaponFashion : Msg
	{
		public MsgRequestUseWeaponFashion()
		{
			this.MsgId = 988686145u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is cleared, but weapon_fashion_id and color_id are not, so an absent field
			// keeps its previous value.
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				switch (arg)
				{
				case 1:
					this.weapon_fashion_id = reader.ReadInt32();
					break;
				case 2:
					this.color_id = reader.ReadInt32();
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
			if (this.weapon_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.weapon_fashion_id, writer);
			}
			// A color_id of 0 is never sent, so a reader cannot tell it apart from an unset color.
			// A color_id of 4 encodes as 0x10 0x04.
			if (this.color_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.color_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// weapon_fashion_id 武器时装id
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "weapon_fashion_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int weapon_fashion_id;

		/// <summary>
		/// 颜色的选择
		/// </summary>
		[DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "color_id", DataFormat = DataFormat.TwosComplement)]
		public int color_id;
	}
}
