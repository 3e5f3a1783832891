/*
 * Defines the shop limit record, a synced object holding three int fields, and registers its type
 * id with the message factory. It has two decoding paths. Read fills the fields plainly.
 * SyncReadFromStream records the name of each field it receives and then dispatches a single
 * field-update notification once the whole payload is applied. Copy and Merge follow the same
 * zero-means-unset rule as the other message helpers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class ShopData_register
	{
		public static void Register()
		{
			// The id given to the factory equals the MsgId that the ShopLimittRecord constructor
			// sets.
			MsgFactory.RegCreator<ShopLimittRecord>(365193633u);
		}
	}
}

namespace game_common.net_msg
{
	[ProtoContract(Name = "ShopLimittRecord")]
	[Serializable]
	public class ShopLimittRecord : SyncObject
	{
		public LuaTable extend;
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type;
		[ProtoMember(2, IsRequired = false, Name = "number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int number;
		[DefaultValue(0)]
		[ProtoMember(3, IsRequired = false, Name = "refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refresh_time;
		public ShopLimittRecord()
		{
			MsgId = 365193633u;
		}
		/// <summary>
		/// This is the sync path: every decoded field adds its name to mUpdateFieldFlag. Unlike
		/// Read, it does not reset extend, so the Lua table of extra fields persists across sync
		/// updates.
		/// </summary>
		public override void SyncReadFromStream(ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					type = reader.ReadInt32();
					mUpdateFieldFlag.Add("type");
					break;
				case 2:
					number = reader.ReadInt32();
					mUpdateFieldFlag.Add("number");
					break;
				case 3:
					refresh_time = reader.ReadInt32();
					mUpdateFieldFlag.Add("refresh_time");
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					// Unknown fields get the same flag set, so the Lua side can record their
					// updates too.
					LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
					break;
				}
				}
			}
			// Dispatch runs only after the loop, so listeners see every field from this payload
			// already applied.
			DispatchFieldUpdate();
		}
		public override void Read(ProtoReader reader)
		{
			// Plain Read records no field names and dispatches nothing, and it starts from a fresh
			// extend.
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					type = reader.ReadInt32();
					break;
				case 2:
					number = reader.ReadInt32();
					break;
				case 3:
					refresh_time = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (type != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(type, writer);
			}
			if (number != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(number, writer);
			}
			if (refresh_time != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(refresh_time, writer);
			}
		}
	}

	public class ShopLimittRecordHelper
	{
		public static void Copy(ShopLimittRecord dest, ShopLimittRecord src)
		{
			dest.type = src.type;
			dest.number = src.number;
			dest.refresh_time = src.refresh_time;
		}
		public static void Merge(ShopLimittRecord dest, ShopLimittRecord src)
		{
			if (src.type != 0)
			{
				dest.type = src.type;
			}
			if (src.number != 0)
			{
				dest.number = src.number;
			}
			if (src.refresh_time != 0)
			{
				dest.refresh_time = src.refresh_time;
			}
		}
	}
}
