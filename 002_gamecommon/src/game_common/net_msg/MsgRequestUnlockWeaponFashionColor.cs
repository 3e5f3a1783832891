/*
 * Request carrying one weapon fashion id as protobuf field 1. Read loops over field headers until
 * none remain, keeping field 1 and sending the rest to a Lua table created with MsgId. Write emits
 * field 1 when it is nonzero.
 */
using System;
using System.ComponentModel;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 解锁对应的武器时装的颜色
	/// </summary>
	[Serializable, ProtoContract(Name = "MsgRequestUnlockWeaponFashionColor")]
	public class MsgRequestUnlockWeaponFashionColor : Msg
	{
		public MsgRequestUnlockWeaponFashionColor()
		{
			this.MsgId = 1269747946u;
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg == 1)
				{
					this.weapon_fashion_id = reader.ReadInt32();
				}
				else
				{
					// The Lua environment is fetched only on this path, so a message containing
					// just field 1 never touches it.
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
			// An id of 300 encodes as 0x08 0xAC 0x02.
			if (this.weapon_fashion_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.weapon_fashion_id, writer);
			}
		}

		public LuaTable extend;

		/// <summary>
		/// 武器时装id
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "weapon_fashion_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int weapon_fashion_id;
	}
}
