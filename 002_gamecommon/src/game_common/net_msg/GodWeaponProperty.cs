/*
 * Holds one property entry, an int type in field 1 and an int lv in field 2, and reads and writes
 * it with explicit protobuf calls. SyncReadFromStream sets the fields, logs their names in
 * mUpdateFieldFlag and calls DispatchFieldUpdate after the last field; Read only sets the fields.
 * Unknown field numbers are passed to LuaProtoUtility and kept in the extend Lua table.
 * GodWeaponRecord stores these objects as the values of its property map.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;
	using ProtoBuf.Net;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponProperty")]
	public class GodWeaponProperty : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Null until an unknown field arrives; Write never emits its contents.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		  public int type = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int lv = default(int);

		public GodWeaponProperty(){
			// Same value that GodWeapon_register registers for this class.
			this.MsgId = 3350342805;
		} 
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.type = reader.ReadInt32();
                         // Only fields present in the stream are flagged. For example, a stream
                         // with just lv flags "lv" and leaves type untouched.
                         mUpdateFieldFlag.Add("type");
                        break;
                    case 2:
                        this.lv = reader.ReadInt32();
                         mUpdateFieldFlag.Add("lv");
                        break;

					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field, mUpdateFieldFlag);
						break;
				}
			}
			
		 	// Runs once per call, after the loop, even if nothing was flagged.
		 	DispatchFieldUpdate();	
		}
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Drops unknown-field data from any earlier read; type and lv are not reset.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.type = reader.ReadInt32();
                        break;
                    case 2:
                        this.lv = reader.ReadInt32();
                        break;

					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
						break;
				}
			}
			
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // Zero fields are omitted. With type 0 and lv 3, only field 2 is written, and reading
            // that back leaves type at whatever the target already held.
            if (this.type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
            }
            if (this.lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
            }
		}
		
	}
}
