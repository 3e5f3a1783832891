/*
 * Maps one protobuf message of eleven numbered fields onto public fields, and reads and writes its
 * wire form by hand through protobuf-net's ProtoReader and ProtoWriter. Read walks the stream one
 * field at a time and fills the matching member. Any field number it does not know goes to
 * LuaProtoUtility, which stores it in the extend Lua table; that table is created only when the
 * first such field appears. Write emits only the members that differ from their zero or empty
 * default, in ascending field order. The constructor sets MsgId, which the Lua helpers receive
 * with every extra field.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable,ProtoContract(Name=@"tbllog_guild")]
    public class tbllog_guild : ProtoBuf.Net.Msg
    {
	
	    /// <summary>
	    /// Holds the fields whose numbers Read does not recognise. It stays null after a Read that
	    /// met none, and it is built in the Lua environment taken from LuaManager.Instance.
	    /// </summary>
	    public LuaTable extend;
	    
        public tbllog_guild()
        {
            // Fixed for this class; each LuaProtoUtility call in Read is given this value.
            MsgId = 3195464785;
        }

        public override void Read(ProtoReader reader)
        {
	    // Cleared first so that extra fields from an earlier Read into this same instance are
	    // dropped. Known members are not reset, so a field absent from the stream keeps its
	    // previous value.
	    extend =null;
	    	
            // ReadFieldHeader returns the next field number, and 0 once the message ends, which
            // stops the loop. Fields may arrive in any order, and a repeated number simply
            // overwrites the earlier value.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        member_role_id = reader.ReadInt32();
                        break;
                    case 3:
                        opt_role_id = reader.ReadInt32();
                        break;
                    case 4:
                        guild_id = reader.ReadInt32();
                        break;
                    case 5:
                        guild_name = reader.ReadString();
                        break;
                    case 6:
                        opt = reader.ReadUInt32();
                        break;
                    case 7:
                        score = reader.ReadInt32();
                        break;
                    case 8:
                        contibution = reader.ReadInt32();
                        break;
                    case 9:
                        happend_time = reader.ReadInt32();
                        break;
                    case 10:
                        log_time = reader.ReadInt32();
                        break;
                    case 11:
                        device = reader.ReadString();
                        break;
                    default:
			// Reached for any number outside 1 to 11, for example 12. The Lua environment is
			// fetched only on this path, so a message that holds only known fields never touches
			// Lua.
			LuaEnv lua = LuaManager.Instance.LuaEnv;
			// Created on the first unknown field and reused for later ones within the same Read. A
			// message carrying fields 12 and 15 therefore yields one table that holds both.
			if(extend == null) {
			    extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
			}
			// ProtoReader expects each field's value to be consumed before the next header is
			// read, so this call must take the value off the stream as it stores it in extend
			// under reader.FieldNumber.
			LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, reader.FieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// The field numbers and wire types here must match the cases in Read. If they differ, a
        /// round trip puts values into the wrong member or into extend.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A zero id produces no bytes for field 1. A reader then sets nothing, and a fresh
            // instance still holds 0, so the value survives the round trip.
            if (this.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }

            // Under protobuf's varint rules a negative int is sign-extended, so a member_role_id
            // of -1 takes ten bytes on the wire while 1 takes one.
            if (this.member_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.member_role_id, writer);
            }

            if (this.opt_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.opt_role_id, writer);
            }

            if (this.guild_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.guild_id, writer);
            }

	    // Compared with "" to match the "" initialiser below; an empty guild_name is left out,
	    // just as zero numbers are.
	    if (guild_name != "")
	    {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(guild_name, writer);
	    }

            // opt is unsigned and written with WriteUInt32, the counterpart of ReadUInt32 in case
            // 6. A value such as 3000000000 therefore round-trips unchanged.
            if (this.opt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.opt, writer);
            }

            if (this.score != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.score, writer);
            }

            if (this.contibution != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.contibution, writer);
            }

            if (this.happend_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.happend_time, writer);
            }

            if (this.log_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }

	    if (device != "")
	    {
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    ProtoWriter.WriteString(device, writer);
	    }

        }

		/// <summary>
		/// The ProtoMember numbers and DefaultValue attributes describe the same layout as Read and
		/// Write, so a renumbering has to be made in all three places.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"member_role_id", DataFormat = DataFormat.TwosComplement)]
		public int member_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"opt_role_id", DataFormat = DataFormat.TwosComplement)]
		public int opt_role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"guild_id", DataFormat = DataFormat.TwosComplement)]
		public int guild_id;

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default)]
		public string guild_name = "";

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(6, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
		public uint opt;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"contibution", DataFormat = DataFormat.TwosComplement)]
		public int contibution;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
		public int happend_time;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(10, IsRequired = false, Name=@"log_time", DataFormat = DataFormat.TwosComplement)]
		public int log_time;

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(11, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
		public string device = "";
	
    }
}
