/*
 * Carries a passive-skill entry as two ints, id in field 1 and lv in field 2, and reads and writes
 * them with explicit protobuf calls. Read fills the fields from a stream. SyncReadFromStream does
 * the same, but also notes each field name it sets in mUpdateFieldFlag and calls
 * DispatchFieldUpdate once the stream ends. Field numbers the class doesn't know go into the Lua
 * table extend, which is created on first need. GodWeaponRecord reads these objects as the values
 * of its passiveskills map.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;
	using ProtoBuf.Net;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponPassiveSkill")]
	public class GodWeaponPassiveSkill : global::ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// Stays null until a field number other than 1 or 2 is read.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int id = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int lv = default(int);

		public GodWeaponPassiveSkill(){
			// Matches the id GodWeapon_register gives RegCreator for this class.
			this.MsgId = 3154332668;
		} 
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
			int field = 0;

			// ReadFieldHeader yields 0 at the end of the message, which ends the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.id = reader.ReadInt32();
                         mUpdateFieldFlag.Add("id");
                        break;
                    case 2:
                        this.lv = reader.ReadInt32();
                         mUpdateFieldFlag.Add("lv");
                        break;

					default:
						luaenv = LuaManager.Instance.LuaEnv;
						// The Lua environment is fetched only on this path, so a stream holding
						// just fields 1 and 2 never touches it.
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field, mUpdateFieldFlag);
						break;
				}
			}
			
		 	DispatchFieldUpdate();	
		}
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Unlike SyncReadFromStream, which keeps adding to extend, a plain read drops extras
			// left over from an earlier read. id and lv are not reset, so a field absent from the
			// stream keeps its old value.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.id = reader.ReadInt32();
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
            if (this.id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
            }
            if (this.lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
            }
		}
		
	}
}
