/*
 * Converts a twelve-field protobuf message to and from public fields, with hand-written Read and
 * Write on top of protobuf-net's ProtoReader and ProtoWriter. Read assigns fields 1 to 12 to their
 * members and gives any other number to LuaProtoUtility. That helper records it in the extend Lua
 * table, which is built the first time such a field appears and is tied to this class's MsgId.
 * Write outputs members 1 to 12 in ascending order, skipping every one that is 0 or "". Three
 * members here are unsigned: id, role_id and opt. Each one is read with ReadUInt32 and written
 * with WriteUInt32.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable,ProtoContract(Name=@"tbllog_user_team")]
    public class tbllog_user_team : ProtoBuf.Net.Msg
    {
	
	    /// <summary>
	    /// Lua table of fields with numbers Read does not handle. It is null after a Read that
	    /// carried only fields 1 to 12.
	    /// </summary>
	    public LuaTable extend;
	    
        public tbllog_user_team()
        {
            // Fixed for this class; every LuaProtoUtility call made by Read receives it.
            MsgId = 784417951;
        }

        public override void Read(ProtoReader reader)
        {
	    // Drops extras from any earlier Read into this object. The twelve known members are not
	    // cleared, so one absent from the stream keeps the value it had.
	    extend =null;
	    	
            // Stops when ReadFieldHeader returns 0 at the end of the message. A field that appears
            // twice ends with its last value.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        // role_id is unsigned here, so a value such as 3000000000 reads back
                        // intact. The Write side must keep using WriteUInt32 for field 2.
                        role_id = reader.ReadUInt32();
                        break;
                    case 3:
                        team_id = reader.ReadInt32();
                        break;
                    case 4:
                        team_type_id = reader.ReadInt32();
                        break;
                    case 5:
                        leader_role_id = reader.ReadInt32();
                        break;
                    case 6:
                        opt = reader.ReadUInt32();
                        break;
                    case 7:
                        player_num = reader.ReadInt32();
                        break;
                    case 8:
                        task_id = reader.ReadInt32();
                        break;
                    case 9:
                        time_duration = reader.ReadInt32();
                        break;
                    case 10:
                        happend_time = reader.ReadInt32();
                        break;
                    case 11:
                        log_time = reader.ReadInt32();
                        break;
                    case 12:
                        device = reader.ReadString();
                        break;
                    default:
			// Covers every field number from 13 upward and any other unlisted number. The Lua
			// environment is looked up only here.
			LuaEnv lua = LuaManager.Instance.LuaEnv;
			if(extend == null) {
			    // Built on the first unknown field of this Read and reused after it, so fields 13
			    // and 20 share one table.
			    extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
			}
			// Stores the value under reader.FieldNumber. The call must also consume the value,
			// because ProtoReader requires the current field to be read before it returns another
			// header.
			LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, reader.FieldNumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Numbers and wire types below must match the cases in Read, or a round trip places values
        /// in the wrong member or in extend.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A zero id writes nothing, and the reader leaves the member as it was, which is 0 on
            // a new instance.
            if (this.id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }

            if (this.role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.role_id, writer);
            }

            if (this.team_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.team_id, writer);
            }

            if (this.team_type_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.team_type_id, writer);
            }

            // Signed ints use sign extension on the wire, so a leader_role_id of -2 takes ten
            // bytes while 2 takes one.
            if (this.leader_role_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.leader_role_id, writer);
            }

            if (this.opt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.opt, writer);
            }

            if (this.player_num != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.player_num, writer);
            }

            if (this.task_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.task_id, writer);
            }

            // Zero is left out here too, so a time_duration of 0 and a field that was never set
            // cannot be told apart after decoding.
            if (this.time_duration != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time_duration, writer);
            }

            if (this.happend_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.happend_time, writer);
            }

            if (this.log_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }

	    // An empty device is omitted like a zero number; any other string is written as a
	    // length-prefixed field 12.
	    if (device != "")
	    {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    ProtoWriter.WriteString(device, writer);
	    }

        }

		/// <summary>
		/// The ProtoMember numbers and defaults repeat what Read and Write encode, so a change to
		/// one must be copied to the others.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		public uint role_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement)]
		public int team_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"team_type_id", DataFormat = DataFormat.TwosComplement)]
		public int team_type_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"leader_role_id", DataFormat = DataFormat.TwosComplement)]
		public int leader_role_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(6, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
		public uint opt;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"player_num", DataFormat = DataFormat.TwosComplement)]
		public int player_num;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"task_id", DataFormat = DataFormat.TwosComplement)]
		public int task_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name=@"time_duration", DataFormat = DataFormat.TwosComplement)]
		public int time_duration;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(10, IsRequired = false, Name=@"happend_time", DataFormat = DataFormat.TwosComplement)]
		public int happend_time;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(11, IsRequired = false, Name=@"log_time", DataFormat = DataFormat.TwosComplement)]
		public int log_time;

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name=@"device", DataFormat = DataFormat.Default)]
		public string device = "";
	
    }
}
