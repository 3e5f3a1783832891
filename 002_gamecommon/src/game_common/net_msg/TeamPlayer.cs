/*
 * Reads and writes one player entry, numbered 1 to 25: 24 scalar fields and one nested
 * UsingFashionData message. It is the element type that TeamInfo nests in its player list. Read
 * takes fields in any order, reads field 18 as a length-delimited sub-item handed to
 * UsingFashionData.Read, and stores unknown numbers in a Lua table in extend. Write emits the
 * fields in ascending number, skipping zero ints and uints, an empty name and a null fashion
 * object, and wraps field 18 in a sub-item so its length precedes its body.
 */
using System;
using XLua;
using ProtoBuf;


namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"TeamPlayer")]
    public class TeamPlayer : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds unrecognised fields from the latest Read only. It is reset to null at the start of
        /// every Read and built lazily.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index;

        /// <summary>
        /// playerid is the one unsigned field and uses ReadUInt32 and WriteUInt32, so values up to
        /// 4,294,967,295 travel without sign extension.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int modelid;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fightpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fightpoint;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;

        /// <summary>
        /// hp and fullhp are signed varints. A negative hp such as -1 is sign-extended and costs
        /// ten bytes on the wire, while 0 costs nothing since Write skips it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"fullhp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fullhp;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"guildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guildid;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"attendant_templateid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attendant_templateid;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"dice_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dice_num;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int world_id;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wing_id;

        /// <summary>
        /// From field 16 on, the tag no longer fits in one byte: field 16 as a Variant is (16
        /// &lt;&lt; 3) | 0 = 128, encoded 0x80 0x01, so fields 16 to 25 each spend two header
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head_id;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"vip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_lv;

        /// <summary>
        /// Null means absent: Write then omits field 18, and Read only creates the object when
        /// field 18 arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"using_fashion_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public game_common.net_msg.UsingFashionData using_fashion_data = null;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int god_weapon_id;

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int holy_id;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"head_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head_frame;

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"using_weapon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int using_weapon_fashion_id;

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"using_weapon_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int using_weapon_color;

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"using_wing_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int using_wing_fashion_id;

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"using_wing_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int using_wing_color;
        public TeamPlayer()
        {
            // Passed to LuaProtoUtility.CreateLuaTable and ReadFieldItem in Read when an unknown
            // field appears.
            MsgId = 3429231564;
        }

        public override void Read (ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first keeps Lua data from an earlier Read off this object. Scalar
            // fields are left as they are, so fields missing from the input keep their old values.
            extend = null;

            int num;
            // When this player is nested in TeamInfo, the reader is bounded by the sub-item
            // TeamInfo started. ReadFieldHeader therefore returns 0 at the player's last byte, and
            // the loop ends there instead of running into the next team field.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Declared per loop turn for the field-18 case; the token must be handed back to
                // EndSubItem within that same case.
                ProtoBuf.SubItemToken token_ ;
                switch (num)
                {
                    case 1: {
                        // Cases map field numbers to members; a field's position in the input does
                        // not matter, only its number.
                        index = reader.ReadInt32();
                    }	break;

                    case 2: {
                        // Read with ReadUInt32 to match Write's WriteUInt32; a signed read would
                        // show ids above 2,147,483,647 as negative.
                        playerid = reader.ReadUInt32();
                    }	break;

                    case 3: {
                        // name is a length-delimited string. A repeated field 3 overwrites the
                        // earlier value, as do repeats of the scalar fields.
                        name = reader.ReadString();
                    }	break;

                    case 4: {
                        career = reader.ReadInt32();
                    }	break;

                    case 5: {
                        modelid = reader.ReadInt32();
                    }	break;

                    case 6: {
                        fightpoint = reader.ReadInt32();
                    }	break;

                    case 7: {
                        level = reader.ReadInt32();
                    }	break;

                    // hp and fullhp are read independently; nothing here ties hp to be at most
                    // fullhp.
                    case 8: {
                        hp = reader.ReadInt32();
                    }	break;

                    case 9: {
                        fullhp = reader.ReadInt32();
                    }	break;

                    case 10: {
                        state = reader.ReadInt32();
                    }	break;

                    case 11: {
                        guildid = reader.ReadInt32();
                    }	break;

                    case 12: {
                        attendant_templateid = reader.ReadInt32();
                    }	break;

                    case 13: {
                        dice_num = reader.ReadInt32();
                    }	break;

                    case 14: {
                        world_id = reader.ReadInt32();
                    }	break;

                    case 15: {
                        wing_id = reader.ReadInt32();
                    }	break;

                    case 16: {
                        head_id = reader.ReadInt32();
                    }	break;

                    case 17: {
                        vip_lv = reader.ReadInt32();
                    }	break;

                    case 18: {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so UsingFashionData.Read stops at the sub-item's end. EndSubItem
                        // restores the outer limit for the following fields.
                        token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing object is reused, so a second field-18 entry, or a Read on a
                        // reused TeamPlayer, reads into the same UsingFashionData instance rather
                        // than a fresh one.
                        if( using_fashion_data==null ) using_fashion_data = new game_common.net_msg.UsingFashionData();
                        using_fashion_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                    }	break;

                    // Fields 19 to 25 come after the nested message on the wire but are read the
                    // same way as the earlier ints.
                    case 19: {
                        god_weapon_id = reader.ReadInt32();
                    }	break;

                    case 20: {
                        holy_id = reader.ReadInt32();
                    }	break;

                    case 21: {
                        head_frame = reader.ReadInt32();
                    }	break;

                    case 22: {
                        using_weapon_fashion_id = reader.ReadInt32();
                    }	break;

                    case 23: {
                        using_weapon_color = reader.ReadInt32();
                    }	break;

                    case 24: {
                        using_wing_fashion_id = reader.ReadInt32();
                    }	break;

                    case 25: {
                        using_wing_color = reader.ReadInt32();
                    }	break;

                    // Unknown field numbers, such as any above 25, go to ReadFieldItem. The loop
                    // relies on it to move the reader past the value before the next header.
                    default: {
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // Created only once per Read, on the first unknown field, and shared by
                        // all later ones in the same message.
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
            // Fields go out in ascending number, each only when it differs from its zero default.
            // Index 0 is therefore not sent and reads back as whatever the receiving object holds,
            // which is 0 for a new TeamPlayer.
            if(index != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(index, writer);
            }
            // Written as an unsigned varint; playerid 150 becomes 0x10 0x96 0x01.
            if(playerid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            // An empty name is skipped; "abc" would go out as 0x1A 0x03 then its three bytes.
            if(name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if(career != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            if(modelid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(modelid, writer);
            }
            if(fightpoint != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fightpoint, writer);
            }
            if(level != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            // hp is written as given; 0 is left out, so a player with 0 hp travels as absent hp.
            if(hp != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
            }
            if(fullhp != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fullhp, writer);
            }
            if(state != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
            if(guildid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(guildid, writer);
            }
            if(attendant_templateid != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attendant_templateid, writer);
            }
            if(dice_num != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(dice_num, writer);
            }
            if(world_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(world_id, writer);
            }
            if(wing_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(wing_id, writer);
            }
            if(head_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
            }
            if(vip_lv != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(vip_lv, writer);
            }
            // A non-null fashion object is always sent, even with all its fields at their
            // defaults. It goes out as header 0x92 0x01 (field 18, String) followed by the body's
            // length and bytes.
            if(using_fashion_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                
                // StartSubItem reserves space for the length and EndSubItem fills it in once
                // UsingFashionData.Write has run, so the nested Write must sit between them.
                ProtoBuf.SubItemToken token_3 = ProtoBuf.ProtoWriter.StartSubItem((object) using_fashion_data, writer);
                using_fashion_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_3, writer);
                
            }
            if(god_weapon_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);
            }
            // Fields 19 to 25 follow the nested message, so the fashion sub-item sits between
            // field 17 and field 19 in the output.
            if(holy_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(holy_id, writer);
            }
            if(head_frame != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(head_frame, writer);
            }
            if(using_weapon_fashion_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);
            }
            if(using_weapon_color != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(using_weapon_color, writer);
            }
            if(using_wing_fashion_id != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(using_wing_fashion_id, writer);
            }
            // using_wing_color is the last field, 25, with header (25 << 3) | 0 = 200, encoded
            // 0xC8 0x01.
            if(using_wing_color != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(using_wing_color, writer);
            }
        }
    }
}
