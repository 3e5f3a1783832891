
/*
 * Defines protobuf messages for lists of saved operations, friend ids, team records, equipment
 * entries and raw byte payloads. Each class encodes its own fields by hand. SaveProto, a byte
 * array paired with a name string, is nested in PlayerSaveOfflineOpList, AutoItemEquipData and
 * ItemEquipData, and RedisTeamData nests RedisTeamPlayerData. Every Read first resets extend, then
 * loops over field headers until 0. It fills known members and passes unknown field numbers to
 * LuaProtoUtility, which decodes them into a lazily created Lua table. Every Write emits
 * non-default scalars and non-null references in field-number order, wrapping nested messages in
 * StartSubItem/EndSubItem so they are length-prefixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{		
/// <summary>
/// Wraps a repeated field 1 of PlayerOfflineSaveOpData entries, each stored as a nested,
/// length-delimited message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerOfflineSaveOpDataList")]
public class PlayerOfflineSaveOpDataList : ProtoBuf.Net.Msg
{
        public PlayerOfflineSaveOpDataList ()
        {
            // This MsgId is also what Read passes to LuaProtoUtility when it builds the extension
            // table for unknown fields.
            MsgId = 2553737128;
        }
        
        /// <summary>
        /// Null until Read meets an unrecognised field number. Write never serialises this table,
        /// so fields captured here are not written back out.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerOfflineSaveOpData> datalist = new List<PlayerOfflineSaveOpData>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Drops any extension table left from an earlier Read on the same instance.
            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {
                    case 1:
                    {   
                        // Despite its name, this holds the current field number (1).
                        // TryReadFieldHeader uses it to keep consuming entries only while the next
                        // header carries that same number.
                        int length = reader.FieldNumber;
                        // The list is emptied when a run of field-1 entries begins, so an instance
                        // reused for a second Read loses its old entries. If field 1 appears again
                        // after some other field, that later run replaces the earlier one.
                        this.datalist.Clear();

                        do
                        {
                            // StartSubItem reads the entry's length prefix and limits the reader
                            // to it. This makes item.Read stop at the entry's end instead of
                            // consuming the outer message. The token must be passed back to
                            // EndSubItem afterwards.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new PlayerOfflineSaveOpData();
                            item.Read(reader);
                            this.datalist.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                        } while (reader.TryReadFieldHeader(length));

                        
                        break;
                    }
                    default:
                    {
                        // Unknown field numbers are not simply skipped. They are decoded into a
                        // Lua table keyed by this message's MsgId and kept in extend.
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.datalist != null)
            {
                // Each entry gets its own field-1 header with wire type String. An empty list
                // writes nothing, and a reader then keeps its initial empty list.
                foreach(var item in this.datalist)
                {

                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can emit
                    // the entry's length prefix. item.Write has to run between them.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }


        }
}
			
/// <summary>
/// Carries a repeated int field 1 of ids. Read accepts both the packed and the unpacked encodings,
/// while Write produces only the unpacked one.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerFriendData")]
public class PlayerFriendData : ProtoBuf.Net.Msg
{
        public PlayerFriendData ()
        {
            MsgId = 312333655;
        }
        
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"befriendids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> befriendids = new List<int>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {
                    case 1:
                    {   

                        // For a repeated scalar, wire type String means the packed form: one
                        // length-prefixed block of varints. Any other wire type means each value
                        // comes with its own header.
                        if(reader.WireType != ProtoBuf.WireType.String)
                        {
                            // Holds the field number of this header, so the loop keeps reading
                            // while the following headers repeat field 1. For example, headers 1,
                            // 1, 1, 2 add three ids and leave field 2 for the outer loop.
                            int length = reader.FieldNumber;
                            
                            do
                            {
                                var item = reader.ReadInt32();
                                this.befriendids.Add(item);
                            }while(reader.TryReadFieldHeader(length));
                        }
                        else
                        {
                            // The token confines reading to the packed block's length, and
                            // HasSubValue turns false once the block is used up. For example, a
                            // 3-byte block holding varints 1, 2 and 3 adds three ids.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            
                            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader))
                            {
                                    var item = reader.ReadInt32();
                                    this.befriendids.Add(item);
                            
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                        }
                        
                        
                        break;
                    }
                    default:
                    {
                        // Unknown fields take the same path as in the other messages: a lazily
                        // created Lua table keyed by MsgId.
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.befriendids != null)
            {
                // Writes each id with its own header and varint. Because the format is two's
                // complement, a negative id takes ten bytes on the wire.
                foreach(var item in this.befriendids)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item,writer);
                }
            }


        }
}
			
/// <summary>
/// Pairs a byte array in field 1 with a string in field 2, msgname. Several other messages here
/// nest it, singly or in lists.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveProto")]
public class SaveProto : ProtoBuf.Net.Msg
{
        public SaveProto ()
        {
            MsgId = 668266507;
        }
        
        public XLua.LuaTable extend;

        /// <summary>
        /// Null means absent: Write omits field 1, and Read replaces the value only when field 1 is
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"proto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] proto = null;

        /// <summary>
        /// The empty string doubles as "not set". Write skips it, and a reader that never sees
        /// field 2 leaves it as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msgname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string msgname = "";
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // Reads the whole length-delimited payload. The assignment replaces any
                        // earlier value rather than appending to it.
                        this.proto = reader.ReadBytes();
                        break;
                    }

                    case 2:
                    {
                        // If field 2 appears more than once, the last occurrence wins.
                        this.msgname = reader.ReadString();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // A non-null but empty array is still written, as a field-1 header followed by a zero
            // length.
            if(this.proto != null)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(proto, writer);
            }
            // Compared by value against "", so only a non-empty name produces field 2.
            if(this.msgname != "")
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msgname, writer);
            }


        }
}
			
/// <summary>
/// Holds a repeated list of SaveProto entries under field 1, read and written in the same way as
/// the other nested lists here.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSaveOfflineOpList")]
public class PlayerSaveOfflineOpList : ProtoBuf.Net.Msg
{
        public PlayerSaveOfflineOpList ()
        {
            MsgId = 3759140844;
        }
        
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"protolist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SaveProto> protolist = new List<SaveProto>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {
                    case 1:
                    {   
                        // Keeps the do-while on field 1, handing any other header back to the
                        // outer switch.
                        int length = reader.FieldNumber;
                        this.protolist.Clear();

                        do
                        {
                            // Each entry is decoded into a fresh SaveProto, so byte arrays and
                            // extension tables are never shared between entries.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new SaveProto();
                            item.Read(reader);
                            this.protolist.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                        } while (reader.TryReadFieldHeader(length));

                        
                        break;
                    }
                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.protolist != null)
            {
                foreach(var item in this.protolist)
                {

                    // Each SaveProto is written as its own length-prefixed field-1 entry. Entries
                    // written this way read back in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }


        }
}
			
/// <summary>
/// Holds a single int, playerid, in field 1. It is sent as a varint and omitted when 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerNameData")]
public class PlayerNameData : ProtoBuf.Net.Msg
{
        public PlayerNameData ()
        {
            MsgId = 1049602642;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int playerid = default(int);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // A repeated field 1 simply overwrites the earlier value, so the last one
                        // in the stream wins.
                        this.playerid = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A playerid of 0 produces an empty message, which reads back as playerid 0.
            if(playerid != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid,writer);
            }


        }
}
			
/// <summary>
/// Six independent int fields, numbered 1 to 6. Each is optional, and a value of zero cannot be
/// told apart from an absent field.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedisTeamPlayerData")]
public class RedisTeamPlayerData : ProtoBuf.Net.Msg
{
        public RedisTeamPlayerData ()
        {
            MsgId = 1981738851;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_id = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_index = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_state = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"player_dice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_dice = default(int);

        /// <summary>
        /// Stored as an int rather than a bool. Like the other five fields, it is written only when
        /// non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_leader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_leader = default(int);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    // Each case maps a field number to a member. The numbers match the ProtoMember
                    // attributes and the headers that Write emits, so changing one means changing
                    // all three.
                    case 1:
                    {
                        this.player_id = reader.ReadInt32();
                        break;
                    }

                    case 2:
                    {
                        this.player_index = reader.ReadInt32();
                        break;
                    }

                    case 3:
                    {
                        this.player_state = reader.ReadInt32();
                        break;
                    }

                    case 4:
                    {
                        this.attendant_id = reader.ReadInt32();
                        break;
                    }

                    case 5:
                    {
                        this.player_dice = reader.ReadInt32();
                        break;
                    }

                    case 6:
                    {
                        this.is_leader = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        // Field numbers above 6 land here and are kept in the Lua table rather
                        // than dropped.
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields are emitted in ascending field-number order, each guarded by a zero check.
            // For example, player_id 7 with all other fields 0 produces only a field-1 header and
            // the varint 7.
            if(player_id != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_id,writer);
            }
            if(player_index != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_index,writer);
            }
            if(player_state != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_state,writer);
            }
            if(attendant_id != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(attendant_id,writer);
            }
            if(player_dice != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_dice,writer);
            }
            if(is_leader != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_leader,writer);
            }


        }
}
			
/// <summary>
/// Team record made of team_id (field 1), a list of RedisTeamPlayerData (field 2) and leader_id
/// (field 3).
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedisTeamData")]
public class RedisTeamData : ProtoBuf.Net.Msg
{
        public RedisTeamData ()
        {
            MsgId = 346171443;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int team_id = default(int);
        [global::ProtoBuf.ProtoMember(2, Name = @"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RedisTeamPlayerData> player_list = new List<RedisTeamPlayerData>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leader_id = default(int);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        this.team_id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {   
                        // Holds 2 here, so the do-while keeps reading nested player entries while
                        // the following headers are field 2. Anything else goes back to the outer
                        // loop.
                        int length = reader.FieldNumber;
                        // Cleared at the start of each field-2 run, so the list reflects only the
                        // most recent run of player entries.
                        this.player_list.Clear();

                        do
                        {
                            // Each player is a length-prefixed sub-message, and StartSubItem keeps
                            // RedisTeamPlayerData.Read from reading past it.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new RedisTeamPlayerData();
                            item.Read(reader);
                            this.player_list.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                        } while (reader.TryReadFieldHeader(length));

                        
                        break;
                    }

                    case 3:
                    {
                        this.leader_id = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(team_id != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(team_id,writer);
            }
            // Player entries are written between the two scalars, following field order 1, 2, 3. A
            // null list writes no field 2.
            if(this.player_list != null)
            {
                foreach(var item in this.player_list)
                {

                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // A leader_id of 0 is omitted, just like team_id.
            if(leader_id != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(leader_id,writer);
            }


        }
}
			
/// <summary>
/// Pairs a nested SaveProto in field 1 with an unsigned uid in field 2.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemEquipData")]
public class ItemEquipData : ProtoBuf.Net.Msg
{
        public ItemEquipData ()
        {
            MsgId = 3891558297;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equipdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public SaveProto equipdata = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uid = default(uint);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // Field 1 is a nested message, so the token limits SaveProto.Read to its
                        // length prefix. Without it, that inner loop would read on into field 2 of
                        // this message.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing equipdata is reused, so a second field-1 block merges into
                        // it. Its bytes or name change only if that block carries them.
                        if(equipdata == null)
                        {
                            equipdata = new SaveProto();
                        }
                        equipdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    }

                    case 2:
                    {
                        // Read as unsigned, pairing with WriteUInt32 below, so values above
                        // int.MaxValue round-trip.
                        this.uid = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // A null equipdata omits field 1 entirely. A non-null one whose fields are all
            // defaults still writes a header and a zero-length body.
            if(this.equipdata != null)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(equipdata, writer);
                equipdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if(uid != default(uint))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(uid,writer);
            }


        }
}
			
/// <summary>
/// Carries only an unsigned uid in field 1. It uses the same varint form as ItemEquipData's uid,
/// but under a different field number.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemEquipDataAutoUid")]
public class ItemEquipDataAutoUid : ProtoBuf.Net.Msg
{
        public ItemEquipDataAutoUid ()
        {
            MsgId = 1158972645;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uid = default(uint);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // Read as unsigned to match WriteUInt32, so the full uint range survives a
                        // round trip.
                        this.uid = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A uid of 0 writes nothing. For example, uid 300 emits a field-1 header followed by
            // the varint bytes 0xAC 0x02.
            if(uid != default(uint))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(uid,writer);
            }


        }
}
			
/// <summary>
/// Same layout as PlayerSaveOfflineOpList, a repeated SaveProto list in field 1, but under its own
/// MsgId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AutoItemEquipData")]
public class AutoItemEquipData : ProtoBuf.Net.Msg
{
        public AutoItemEquipData ()
        {
            MsgId = 4224771253;
        }
        
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"protolist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SaveProto> protolist = new List<SaveProto>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {
                    case 1:
                    {   
                        int length = reader.FieldNumber;
                        // Emptied on each field-1 run, so decoding into a reused instance does not
                        // keep stale entries.
                        this.protolist.Clear();

                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item = new SaveProto();
                            item.Read(reader);
                            this.protolist.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                        } while (reader.TryReadFieldHeader(length));

                        
                        break;
                    }
                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An empty or null list writes no bytes for field 1.
            if(this.protolist != null)
            {
                foreach(var item in this.protolist)
                {

                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }


        }
}
			
/// <summary>
/// Holds one unsigned value, world_level, in field 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldLevelData")]
public class WorldLevelData : ProtoBuf.Net.Msg
{
        public WorldLevelData ()
        {
            MsgId = 2897770491;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"world_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint world_level = default(uint);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // If field 1 appears more than once, the last value wins.
                        this.world_level = reader.ReadUInt32();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A world_level of 0 is not written, and a reader that finds field 1 absent keeps 0.
            if(world_level != default(uint))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(world_level,writer);
            }


        }
}
			
/// <summary>
/// Wraps one byte array, str_data, in field 1. This class reads and writes the bytes without
/// interpreting them.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerViewStrData")]
public class PlayerViewStrData : ProtoBuf.Net.Msg
{
        public PlayerViewStrData ()
        {
            MsgId = 3926904827;
        }
        
        public XLua.LuaTable extend;


        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"str_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] str_data = null;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // Replaces str_data with a new array holding the field's full
                        // length-delimited payload.
                        this.str_data = reader.ReadBytes();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Null omits the field, while an empty array still writes a header with a zero length.
            if(this.str_data != null)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(str_data, writer);
            }


        }
}

/// <summary>
/// Same byte-array layout as PlayerViewStrData, but a separate type with its own MsgId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerEquipViewStrData")]
public class PlayerEquipViewStrData : ProtoBuf.Net.Msg
{
        public PlayerEquipViewStrData ()
        {
            MsgId = 2745906273;
        }
        
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"str_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] str_data = null;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        // Replaces any earlier value, so with repeated field-1 headers the last
                        // payload wins.
                        this.str_data = reader.ReadBytes();
                        break;
                    }

                    default:
                    {
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        // Unknown field numbers are decoded into the Lua table keyed by this
                        // type's MsgId.
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written only when non-null, as one length-delimited field-1 entry.
            if(this.str_data != null)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(str_data, writer);
            }


        }
}
}
