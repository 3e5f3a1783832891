/*
 * Reads and writes a flat match record under protobuf field numbers 1 to 11: nine signed ints, one
 * string and two unsigned ints, with no nested messages. Read accepts the fields in any order and
 * routes unknown numbers to a Lua table in extend, created from the shared LuaManager environment
 * only when needed. Write emits the fields in ascending order and leaves out each one still at its
 * default of zero or an empty string.
 */
using System;
using XLua;
using ProtoBuf;


namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"TeamMatchInfo")]
    public class TeamMatchInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Stays null unless the last Read met a field number outside 1 to 11.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leaderid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetid;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"leadername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string leadername = "";

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"leaderlvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leaderlvl;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"leadercareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leadercareer;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"curnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curnum;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"maxnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxnum;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"leader_head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leader_head_id;

        /// <summary>
        /// combat and match_time are unsigned and go through ReadUInt32 and WriteUInt32, unlike the
        /// other numbers here. As varints, a value of 3,000,000,000 fits in five bytes without sign
        /// extension.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint combat;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint match_time;
        public TeamMatchInfo()
        {
            // Passed to both LuaProtoUtility calls in Read, along with the reader, when an unknown
            // field is met.
            MsgId = 3319711418;
        }

        public override void Read (ProtoBuf.ProtoReader reader)
        {
            // Reset so Lua data from a previous Read on the same object does not survive. The
            // known fields are not reset, so any field missing from this input keeps its old
            // value.
            extend = null;

            int num;
            // The loop ends when ReadFieldHeader returns 0, at the end of the input or of the
            // sub-item this message was nested in.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1: {
                        teamid = reader.ReadInt32();
                    }	break;

                    case 2: {
                        leaderid = reader.ReadInt32();
                    }	break;

                    case 3: {
                        targetid = reader.ReadInt32();
                    }	break;

                    // leadername is read as a length-delimited UTF-8 string. If field 4 appears
                    // more than once the last value wins, as with every scalar here.
                    case 4: {
                        leadername = reader.ReadString();
                    }	break;

                    case 5: {
                        leaderlvl = reader.ReadInt32();
                    }	break;

                    case 6: {
                        leadercareer = reader.ReadInt32();
                    }	break;

                    case 7: {
                        curnum = reader.ReadInt32();
                    }	break;

                    case 8: {
                        maxnum = reader.ReadInt32();
                    }	break;

                    case 9: {
                        leader_head_id = reader.ReadInt32();
                    }	break;

                    // Read as unsigned to match Write; reading with ReadInt32 instead would turn
                    // values above 2,147,483,647 negative.
                    case 10: {
                        combat = reader.ReadUInt32();
                    }	break;

                    case 11: {
                        match_time = reader.ReadUInt32();
                    }	break;

                    // Any unknown field goes to ReadFieldItem, which this loop relies on to
                    // consume the field's value before the next header is read.
                    default: {
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null){
                            extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                    } break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero is not written, so a receiver cannot tell teamid 0 from an absent teamid.
            // Fields 1 to 15 all use a one-byte header, for instance 0x08 for field 1 as a
            // Variant.
            if(teamid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
            }
            if(leaderid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(leaderid, writer);
            }
            if(targetid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(targetid, writer);
            }
            // Only a non-empty name is sent. Header 0x22 marks field 4 as a String, followed by
            // the byte length, so "abc" becomes 0x22 0x03 then the three bytes.
            if(leadername != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(leadername, writer);
            }
            if(leaderlvl != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(leaderlvl, writer);
            }
            if(leadercareer != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(leadercareer, writer);
            }
            if(curnum != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(curnum, writer);
            }
            if(maxnum != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(maxnum, writer);
            }
            if(leader_head_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(leader_head_id, writer);
            }
            if(combat != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(combat, writer);
            }
            // match_time is the last field written; as with combat, a zero uint is left out.
            if(match_time != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(match_time, writer);
            }
        }
    }
}
