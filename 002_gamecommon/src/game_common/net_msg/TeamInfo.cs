/*
 * Reads and writes a team record under protobuf field numbers 1 to 11: eight scalar ints, a
 * repeated nested player message and a repeated int list. Read takes field headers in whatever
 * order they arrive. It hands each embedded player to TeamPlayer.Read inside a length-delimited
 * sub-item, and sends any unknown field number to a Lua table in extend that is built only when
 * needed. Write goes through the fields in ascending number, skipping ints equal to zero and
 * emitting one entry per list element.
 */
using System;
using System.Collections.Generic;
using XLua;
using ProtoBuf;


namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"TeamInfo")]
    public class TeamInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields this class has no case for. It is created on the first unknown field in a
        /// Read and passed, with MsgId, to the Lua helpers.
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

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"minlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minlevel;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxlevel;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"teamstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamstate;

        [global::ProtoBuf.ProtoMember(7, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.TeamPlayer> playerlist = new List<game_common.net_msg.TeamPlayer>();

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeonid;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int formation_id;

        /// <summary>
        /// Written unpacked, with one header per element, but Read also accepts the packed form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> target_list = new List<int>();

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"auto_cross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int auto_cross;
        public TeamInfo()
        {
            // MsgId is the value the Lua helpers in Read receive when they build and fill extend.
            MsgId = 1786295668;
        }

        public override void Read (ProtoBuf.ProtoReader reader)
        {
            extend = null;

            int num;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item,
            // which ends the loop. Fields absent from the input keep the value the object already
            // held, since nothing here resets them.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int priority;
                ProtoBuf.SubItemToken token_ ;
                game_common.net_msg.TeamPlayer item;
                int priority2;
                ProtoBuf.SubItemToken token_2;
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

                    case 4: {
                        minlevel = reader.ReadInt32();
                    }	break;

                    case 5: {
                        maxlevel = reader.ReadInt32();
                    }	break;

                    case 6: {
                        teamstate = reader.ReadInt32();
                    }	break;

                    case 7: {
                        // Remembers field 7 so that TryReadFieldHeader below consumes the next
                        // header only when it is field 7 again. This reads a contiguous run of
                        // players in one pass.
                        priority = reader.FieldNumber;
                        // Cleared so a reused instance does not add to the players kept from an
                        // earlier Read.
                        playerlist.Clear();
                        do {
                            // StartSubItem reads the length prefix and bounds the reader, so the
                            // nested TeamPlayer.Read loop sees ReadFieldHeader return 0 at the
                            // player's end. EndSubItem then restores the outer limit for the
                            // following fields.
                            token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            item = new game_common.net_msg.TeamPlayer();
                            item.Read(reader);
                            playerlist.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        }
                        while (reader.TryReadFieldHeader(priority));
                    }	break;

                    case 8: {
                        dungeonid = reader.ReadInt32();
                    }	break;

                    case 9: {
                        formation_id = reader.ReadInt32();
                    }	break;

                    case 10: {
                        // Field 10 may arrive in either encoding: a Variant wire type means
                        // unpacked entries, each with its own header, and String means a packed
                        // block. For example, the values 5 and 7 unpacked are 0x50 0x05 0x50 0x07,
                        // while packed they are 0x52 0x02 0x05 0x07.
                        ProtoBuf.WireType wireType = reader.WireType;
                        if (wireType != global::ProtoBuf.WireType.String) {
                            priority2 = reader.FieldNumber;
                            do {
                                target_list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(priority2));

                        } else {
                            token_2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue keeps reading varints until the packed block's length is
                            // used up. An empty block adds nothing.
                            while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                                target_list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token_2, reader);
                        }
                    }	break;

                    case 11: {
                        auto_cross = reader.ReadInt32();
                    }	break;

                    // Any other field number goes to the Lua side. The loop relies on
                    // ReadFieldItem moving the reader past the field's value before the next
                    // ReadFieldHeader.
                    default: {
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The table is built only once per Read, on the first unknown field, so
                        // all unknown fields of one message share it.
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
            // Zero ints are skipped, so on the wire 0 and absent are the same. A set value costs a
            // one-byte header plus a varint: teamid 300 becomes 0x08 0xAC 0x02, and a negative int
            // is sign-extended to ten varint bytes.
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
            if(minlevel != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(minlevel, writer);
            }
            if(maxlevel != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(maxlevel, writer);
            }
            if(teamstate != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(teamstate, writer);
            }
            // Each player is written as its own field-7 entry with a String wire type. An empty
            // list writes nothing.
            if(playerlist != null) {
                List<game_common.net_msg.TeamPlayer> players = playerlist;
                foreach (game_common.net_msg.TeamPlayer current in players) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    
                    // StartSubItem reserves the length prefix and EndSubItem fills it in once
                    // current.Write has produced the nested bytes. The pair must therefore wrap
                    // the nested Write so the body's length precedes it.
                    ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
                    current.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
                    
                }
            }
            if(dungeonid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
            }
            if(formation_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(formation_id, writer);
            }
            {
                if(target_list != null) {
                    List<int> targets = target_list;
                    // Each element gets its own field-10 header, zeros included. This is the
                    // unpacked form that Read handles in its Variant branch.
                    foreach (int current2 in targets) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(current2, writer);
                    }
                }
                if(auto_cross != default(int)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(auto_cross, writer);
                }
            }
        }
    }
}
