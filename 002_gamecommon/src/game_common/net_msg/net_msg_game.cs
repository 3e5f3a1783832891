/*
 * Each class is a protobuf message for the network layer that derives from ProtoBuf.Net.Msg and
 * encodes its own fields by hand with protobuf-net's ProtoReader and ProtoWriter. The constructor
 * stamps a fixed MsgId. Read walks the field headers and stores each known field number in a typed
 * public field. It hands any other number to LuaProtoUtility, which adds it to a lazily created
 * xLua table called extend, using the LuaEnv from LuaManager. Write emits the typed fields in
 * ascending field-number order, skips numbers equal to 0, empty strings and null sub-messages, and
 * never writes extend. Nested messages and list entries travel as length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using UnityEngine;

namespace game_common.net_msg
{
    /// <summary>
    /// Response carrying an int result and a uint player_id. player_id is the only unsigned field
    /// in these messages, so it is read with ReadUInt32 and written with WriteUInt32 rather than
    /// the Int32 pair.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseGuildBanChat")]
    [Serializable]
    public class MsgResponseGuildBanChat : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// The constructor fixes MsgId for every instance. Read later passes this same MsgId to
        /// LuaProtoUtility when it builds and fills the table for unknown fields, and setting it
        /// here guarantees it is in place before any Read.
        /// </summary>
        public MsgResponseGuildBanChat()
        {
            MsgId = 3215014427u;
        }
        
        /// <summary>
        /// Holds fields whose numbers this class does not declare. It stays null unless Read meets
        /// such a field, and Write never emits it, so unknown data received here is dropped if the
        /// message is written back out.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int result;
        [ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;
        /// <summary>
        /// Reads fields in whatever order they arrive until ReadFieldHeader returns 0, which marks
        /// the end of the message or of the enclosing sub-item. A number that appears twice keeps
        /// its last value. Typed fields absent from the stream are not reset, so a reused instance
        /// keeps values from an earlier Read.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Clearing first makes the table hold only the current payload's unknown fields,
            // instead of collecting them across successive reads of the same instance.
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        player_id = reader.ReadUInt32();
                        break;
                    default:
                        {
                            // The Lua environment is fetched only inside this branch, so a message
                            // that contains only known fields decodes without touching LuaManager
                            // at all.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            // The table is created on the first unknown field and then shared by
                            // any later unknown fields of the same message. ReadFieldItem adds
                            // each one under its field number, also given MsgId, and consumes that
                            // field's bytes.
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Skipping zero values matches the DefaultValue attributes: a reader that finds a field
        /// missing leaves it at 0, so nothing is lost. For example, result = 3 writes header byte
        /// 0x08 (field 1 shifted left by 3, wire type 0) followed by 0x03.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(result != 0)
            {
                // TwosComplement means a plain varint. A small positive result takes one byte, but
                // a negative value such as -1 is sign-extended to 64 bits and costs ten bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            if(player_id != 0)
            {
                // For example, player_id = 5 writes header 0x10 (field 2 shifted left by 3, wire
                // type 0) followed by the single byte 0x05.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }
    /// <summary>
    /// Request with no fields. Read and Write have empty bodies, so no bytes are consumed or
    /// produced, extend is never filled, and only the MsgId set in the constructor identifies the
    /// message.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestBossRank")]
    [Serializable]
    public class MsgRequestBossRank : ProtoBuf.Net.Msg
    {
        public MsgRequestBossRank()
        {
            MsgId = 2460017947u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// A single rank entry, used as the element type of MsgResponseBossRank.rank_list and carried
    /// there as a nested length-delimited message. It still sets its own MsgId, which is passed to
    /// LuaProtoUtility if an entry holds unknown fields.
    /// </summary>
    [ProtoContract(Name=@"BossRank")]
    [Serializable]
    public class BossRank : ProtoBuf.Net.Msg
    {
        public BossRank()
        {
            MsgId = 2799862103u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"player_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string player_name = "";
        [ProtoMember(2, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int hurt;
        /// <summary>
        /// When called from MsgResponseBossRank.Read, the reader is confined to one sub-item, so
        /// ReadFieldHeader returns 0 at the end of that entry rather than at the end of the whole
        /// response.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        player_name = reader.ReadString();
                        break;
                    case 2:
                        hurt = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            // Unknown fields inside an entry go into that entry's own extend
                            // table, not into the table of the enclosing response.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            } 
        }
        /// <summary>
        /// A non-empty name is written under header 0x0A with wire type String, meaning a length
        /// prefix followed by the UTF-8 bytes. The int hurt follows as a varint under header 0x10
        /// and, like the name, is skipped at its default.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(player_name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(player_name, writer);
            }
            if(hurt != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(hurt, writer);
            }
        }
    }
    /// <summary>
    /// Response holding a repeated list of BossRank entries together with a result code.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseBossRank")]
    [Serializable]
    public class MsgResponseBossRank : ProtoBuf.Net.Msg
    {
        public MsgResponseBossRank()
        {
            MsgId = 1607778282u;
        }
        
        public LuaTable extend;
        /// <summary>
        /// The list starts empty rather than null, so callers can add entries right after
        /// construction and Read can clear it without a null check.
        /// </summary>
        [ProtoMember(1, Name=@"rank_list", DataFormat = DataFormat.Default)]
        public List<BossRank> rank_list = new List<BossRank>();

        [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int result;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // Saves the current field number so the loop below keeps consuming
                            // entries only while the next header carries this same number.
                            var num = reader.FieldNumber;
                            // Clearing happens at the start of each run of field-1 entries.
                            // Entries A, B, C in a row all survive. But A and B, then field 2,
                            // then C leave only C, because the second run clears the first.
                            rank_list.Clear();
                            do
                            {
                                // StartSubItem reads the entry's length prefix and limits the
                                // reader to it, so item.Read stops at the entry's end. EndSubItem
                                // closes the entry and restores the outer limit, so the two must
                                // always be paired in this order.
                                var token = ProtoReader.StartSubItem(reader);
                                BossRank item = new BossRank();
                                item.Read(reader);
                                rank_list.Add(item);
                                ProtoReader.EndSubItem(token, reader);
                            } while (reader.TryReadFieldHeader(num));
                        }
                        break;
                    case 2:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Each entry gets its own header and sub-item, so the list is never packed. A null list
        /// and an empty list both write nothing for field 1, and a reader then ends up with an
        /// empty list.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(rank_list != null)
            {
                foreach(var msg in rank_list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem opens a length-delimited block, and EndSubItem completes its
                    // length prefix once msg.Write has emitted the entry's fields.
                    var token = ProtoWriter.StartSubItem(
                        msg, 
                        writer);
                    msg.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Written after the list, so field 1 precedes field 2 on the wire, but Read accepts
            // the two in either order.
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request with no payload. Its empty Read and Write leave the reader and writer untouched.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestBossHp")]
    [Serializable]
    public class MsgRequestBossHp : ProtoBuf.Net.Msg
    {
        public MsgRequestBossHp()
        {
            MsgId = 3550059246u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response with a single int, cur_hp, stored in field 1.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseBossHp")]
    [Serializable]
    public class MsgResponseBossHp : ProtoBuf.Net.Msg
    {
        public MsgResponseBossHp()
        {
            MsgId = 872094604u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"cur_hp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int cur_hp;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        cur_hp = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            } 
        }
        public override void Write(ProtoWriter writer)
        {
            // Because 0 is skipped, a cur_hp of 0 travels as an empty payload and decodes back to
            // 0 on a fresh instance.
            if(cur_hp != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(cur_hp, writer);
            }
        }
    }
    /// <summary>
    /// Another payload-free request, identified only by its MsgId.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestBossState")]
    [Serializable]
    public class MsgRequestBossState : ProtoBuf.Net.Msg
    {
        public MsgRequestBossState()
        {
            MsgId = 4186756333u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response with five int fields. All are varint-encoded as TwosComplement, and each is left
    /// out of the output when it is 0.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseBossState")]
    [Serializable]
    public class MsgResponseBossState : ProtoBuf.Net.Msg
    {
        public MsgResponseBossState()
        {
            MsgId = 872112701u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int state;
        [ProtoMember(2, IsRequired = false, Name=@"max_hp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int max_hp;
        [ProtoMember(3, IsRequired = false, Name=@"boss_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int boss_level;
        [ProtoMember(4, IsRequired = false, Name=@"boss_is_exist", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int boss_is_exist;
        [ProtoMember(5, IsRequired = false, Name=@"boss_destroy_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int boss_destroy_time;
        /// <summary>
        /// Same switch pattern with five known numbers. Any other number, such as 6, goes to extend
        /// instead.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        state = reader.ReadInt32();
                        break;
                    case 2:
                        max_hp = reader.ReadInt32();
                        break;
                    case 3:
                        boss_level = reader.ReadInt32();
                        break;
                    case 4:
                        boss_is_exist = reader.ReadInt32();
                        break;
                    case 5:
                        boss_destroy_time = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// With all five fields at 0 the output is empty. With state = 1 and boss_level = 2, only
        /// header 0x08 and header 0x18 are written, each followed by its one-byte value.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(state != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(state, writer);
            }
            if(max_hp != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(max_hp, writer);
            }
            if(boss_level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(boss_level, writer);
            }
            if(boss_is_exist != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(boss_is_exist, writer);
            }
            if(boss_destroy_time != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(boss_destroy_time, writer);
            }
        }
    }
    /// <summary>
    /// Request carrying one int field named guild_name, which is encoded as a varint rather than a
    /// length-delimited string.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestCallGuildBoss")]
    [Serializable]
    public class MsgRequestCallGuildBoss : ProtoBuf.Net.Msg
    {
        public MsgRequestCallGuildBoss()
        {
            MsgId = 1619936451u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int guild_name;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        guild_name = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// A guild_name of 0 writes no bytes, which on the wire is identical to a request with no
        /// fields.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(guild_name != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_name, writer);
            }
        }
    }
    /// <summary>
    /// Response whose only typed field is the int result.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseCallGuildBoss")]
    [Serializable]
    public class MsgResponseCallGuildBoss : ProtoBuf.Net.Msg
    {
        public MsgResponseCallGuildBoss()
        {
            MsgId = 2630269799u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int result;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Notice with the same single-field layout as MsgResponseCallGuildBoss. Only its own MsgId
    /// tells the two apart.
    /// </summary>
    [ProtoContract(Name=@"MsgNoticeStartCallGuildBoss")]
    [Serializable]
    public class MsgNoticeStartCallGuildBoss : ProtoBuf.Net.Msg
    {
        public MsgNoticeStartCallGuildBoss()
        {
            MsgId = 3781659416u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int result;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request without fields. Both overrides are empty.
    /// </summary>
    [ProtoContract(Name = @"MsgRequestGuildBossCallTimes")]
    [Serializable]
    public class MsgRequestGuildBossCallTimes : ProtoBuf.Net.Msg
    {
        public MsgRequestGuildBossCallTimes()
        {
            MsgId = 1082300022u;
        }

        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response with one int, call_times.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseGuildBossCallTimes")]
    [Serializable]
    public class MsgResponseGuildBossCallTimes : ProtoBuf.Net.Msg
    {
        public MsgResponseGuildBossCallTimes()
        {
            MsgId = 3718306584u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"call_times", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int call_times;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        call_times = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // A count of 0 is omitted, so an empty payload decodes as call_times = 0.
            if(call_times != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(call_times, writer);
            }
        }
    }

    /// <summary>
    /// Request without fields, answered in shape by MsgResponseGuildCptSidesData.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestGuildCptSidesData")]
    [Serializable]
    public class MsgRequestGuildCptSidesData : ProtoBuf.Net.Msg
    {
        public MsgRequestGuildCptSidesData()
        {
            MsgId = 2837966467u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response with two optional nested GuildCptSidesDataList messages in fields 1 and 2. Either
    /// can still be null after Read if its field was absent.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseGuildCptSidesData")]
    [Serializable]
    public class MsgResponseGuildCptSidesData : ProtoBuf.Net.Msg
    {
        public MsgResponseGuildCptSidesData()
        {
            MsgId = 1495084806u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"last_guild_cpt_sides_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GuildCptSidesDataList last_guild_cpt_sides_list;
        [ProtoMember(2, IsRequired = false, Name=@"cur_guild_cpt_sides_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GuildCptSidesDataList cur_guild_cpt_sides_list;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // The sub-item limits the nested Read to this field's bytes, and
                            // EndSubItem restores the outer limit so the loop resumes with this
                            // message's next header.
                            var token =ProtoReader.StartSubItem(reader);
                            // An existing instance is reused rather than replaced. If the field
                            // appears again, or Read runs on a reused message, the new bytes are
                            // read into the same object.
                            if (last_guild_cpt_sides_list == null) 
                                last_guild_cpt_sides_list = new GuildCptSidesDataList();
                            last_guild_cpt_sides_list.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    case 2:
                        {
                            var token =ProtoReader.StartSubItem(reader);
                            if (cur_guild_cpt_sides_list == null) 
                                cur_guild_cpt_sides_list = new GuildCptSidesDataList();
                            cur_guild_cpt_sides_list.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// A nested field is written whenever it is non-null, even if its own Write emits nothing.
        /// That case produces header 0x0A and length 0, which a reader turns into a new, empty
        /// instance rather than null.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(last_guild_cpt_sides_list != null)
            {
              ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
              var token = ProtoWriter.StartSubItem(last_guild_cpt_sides_list, writer);
              last_guild_cpt_sides_list.Write(writer);
              ProtoWriter.EndSubItem(token, writer);
            }
            if(cur_guild_cpt_sides_list != null)
            {
              // Field 2 uses header 0x12 (2 shifted left by 3, plus wire type 2) and is written
              // after field 1 when both are present.
              ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
              var token = ProtoWriter.StartSubItem(cur_guild_cpt_sides_list, writer);
              cur_guild_cpt_sides_list.Write(writer);
              ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Request with no payload. Read and Write do nothing.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestGuildCptScoreTopListData")]
    [Serializable]
    public class MsgRequestGuildCptScoreTopListData : ProtoBuf.Net.Msg
    {
        public MsgRequestGuildCptScoreTopListData()
        {
            MsgId = 1977040889u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Same two-slot layout as MsgResponseGuildCptSidesData, but with GuildCptTopListDataList in
    /// both fields.
    /// </summary>
    [ProtoContract(Name=@"MsgResponseGuildCptScoreTopListData")]
    [Serializable]
    public class MsgResponseGuildCptScoreTopListData : ProtoBuf.Net.Msg
    {
        public MsgResponseGuildCptScoreTopListData()
        {
            MsgId = 414875965u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"last_guild_cpt_score_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GuildCptTopListDataList last_guild_cpt_score_list;
        [ProtoMember(2, IsRequired = false, Name=@"cur_guild_cpt_score_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GuildCptTopListDataList cur_guild_cpt_score_list;
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            var token =ProtoReader.StartSubItem(reader);
                            // Created only on first need. A field that never arrives leaves the
                            // slot null, so callers must check before use.
                            if (last_guild_cpt_score_list == null) 
                                last_guild_cpt_score_list = new GuildCptTopListDataList();
                            last_guild_cpt_score_list.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    case 2:
                        {
                            var token =ProtoReader.StartSubItem(reader);
                            if (cur_guild_cpt_score_list == null) 
                                cur_guild_cpt_score_list = new GuildCptTopListDataList();
                            cur_guild_cpt_score_list.Read(reader);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // Null slots are skipped entirely, so a response with both lists null serialises to
            // zero bytes.
            if(last_guild_cpt_score_list != null)
            {
              ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
              var token = ProtoWriter.StartSubItem(last_guild_cpt_score_list, writer);
              last_guild_cpt_score_list.Write(writer);
              ProtoWriter.EndSubItem(token, writer);
            }
            if(cur_guild_cpt_score_list != null)
            {
              ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
              var token = ProtoWriter.StartSubItem(cur_guild_cpt_score_list, writer);
              cur_guild_cpt_score_list.Write(writer);
              ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Flat record of six fields mixing strings and ints. It derives from Msg and sets its own
    /// MsgId like the top-level messages.
    /// </summary>
    [ProtoContract(Name=@"MergeGuildInfo")]
    [Serializable]
    public class MergeGuildInfo : ProtoBuf.Net.Msg
    {
        public MergeGuildInfo()
        {
            MsgId = 4043079868u;
        }
        
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
        [ProtoMember(2, IsRequired = false, Name=@"guild_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int guild_id;
        [ProtoMember(3, IsRequired = false, Name=@"guild_level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int guild_level;
        [ProtoMember(4, IsRequired = false, Name=@"mem_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int mem_num;
        [ProtoMember(5, IsRequired = false, Name=@"master_name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string master_name = "";
        [ProtoMember(6, IsRequired = false, Name=@"mem_max_num", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int mem_max_num;
        /// <summary>
        /// Fields 1 and 5 are strings read with ReadString, and the other four are varints read
        /// with ReadInt32. Any other number falls through to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        guild_name = reader.ReadString();
                        break;
                    case 2:
                        guild_id = reader.ReadInt32();
                        break;
                    case 3:
                        guild_level = reader.ReadInt32();
                        break;
                    case 4:
                        mem_num = reader.ReadInt32();
                        break;
                    case 5:
                        master_name = reader.ReadString();
                        break;
                    case 6:
                        mem_max_num = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Strings are compared with "" and ints with 0. A record with only guild_id = 7 and
        /// mem_num = 3 writes header 0x10 with value 0x07, then header 0x20 with value 0x03.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if(guild_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_id, writer);
            }
            if(guild_level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_level, writer);
            }
            if(mem_num != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mem_num, writer);
            }
            if(master_name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(master_name, writer);
            }
            if(mem_max_num != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mem_max_num, writer);
            }
        }
    }
    /// <summary>
    /// Request with no fields. Its empty Read and Write mean only the MsgId set in the constructor
    /// is sent.
    /// </summary>
    [ProtoContract(Name=@"MsgRequestNeedMergeGuildInfo")]
    [Serializable]
    public class MsgRequestNeedMergeGuildInfo : ProtoBuf.Net.Msg
    {
        public MsgRequestNeedMergeGuildInfo()
        {
            MsgId = 120622975u;
        }
        
        public LuaTable extend;
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
}
