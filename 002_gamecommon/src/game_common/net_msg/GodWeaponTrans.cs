/*
 * Holds one transformation entry: god_weapon_id in field 1 and lv in field 2, both ints written as
 * varints. Read sets whichever fields the stream contains. SyncReadFromStream does the same, but
 * adds each set field's name to mUpdateFieldFlag and calls DispatchFieldUpdate once the stream is
 * exhausted. Field numbers other than 1 and 2 are routed through LuaProtoUtility into the extend
 * Lua table. GodWeaponRecord keeps these objects in its trans map under uint keys.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;
	using ProtoBuf.Net;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponTrans")]
	public class GodWeaponTrans : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Created lazily by the first unknown field. SyncReadFromStream never clears it, so extras
		/// accumulate across sync reads.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int god_weapon_id = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int lv = default(int);

		public GodWeaponTrans(){
			// Equals the id GodWeapon_register uses for GodWeaponTrans.
			this.MsgId = 356976673;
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
                        this.god_weapon_id = reader.ReadInt32();
                         // The flagged name is the member name, which is also its protobuf name.
                         mUpdateFieldFlag.Add("god_weapon_id");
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
			
		 	// Dispatch happens once after the whole stream, not once per field.
		 	DispatchFieldUpdate();	
		}
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Only extend is reset; god_weapon_id and lv keep their prior values when absent from
			// the stream.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.god_weapon_id = reader.ReadInt32();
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
            // Example: god_weapon_id 7 with lv 0 produces only field 1.
            if (this.god_weapon_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.god_weapon_id, writer);
            }
            if (this.lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
            }
		}
		
	}
}
