/*
 * Defines four protobuf message types for catching pets and registers each one with MsgFactory
 * under the same numeric id that its constructor writes into MsgId. Read goes through the stream
 * one field header at a time. It fills the declared fields and passes any other field number to
 * LuaProtoUtility, along with a Lua table in extend that is created only when first needed. Write
 * emits only the declared fields, in field-number order, and skips values equal to their defaults.
 * MsgResponseCatchNpcInfo nests CatchPetNpc: its Read and Write wrap each list element in a
 * sub-item and hand the same reader or writer to that element's own Read or Write.
 */
#pragma warning disable CS1591
namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    public class CatchPetMsg_register
    {
        /// <summary>
        /// Pairs each message class with its numeric id. Every id here equals the MsgId set in that
        /// class's constructor, so changing an id means changing it in both places.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<CatchPetNpc>(11323740);
            MsgFactory.RegCreator<MsgRequestEnterCatchPet>(1909787214);
            MsgFactory.RegCreator<MsgRequestCatchPet>(2803071678);
            MsgFactory.RegCreator<MsgResponseCatchNpcInfo>(2707479277);
        }
    }

    // Msg:CatchPetNpc
    [global::ProtoBuf.ProtoContract(Name = @"CatchPetNpc")]
    [global::System.SerializableAttribute]
    public class CatchPetNpc : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for field numbers that Read does not declare. It stays null when every field
        /// is recognised, and Write never emits it.
        /// </summary>
        public XLua.LuaTable extend;

        public CatchPetNpc()
        {
            // Same value as the id passed to RegCreator for this type in CatchPetMsg_register.
            MsgId = 11323740;
        }

        /// <summary>
        /// Field 1, sent as a varint. DefaultValue 0 matches the test in Write that leaves a zero
        /// npc_uid off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint npc_uid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lock_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint lock_pid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lock_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int lock_time;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int pet_id;

        /// <summary>
        /// Loops until ReadFieldHeader returns 0 and overwrites only the fields that appear. Only
        /// extend is reset first, so a declared field absent from the stream keeps whatever value
        /// the instance already held.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        npc_uid = reader.ReadUInt32();
                        break;
                    case 2:
                        lock_pid = reader.ReadUInt32();
                        break;
                    case 3:
                        status = reader.ReadInt32();
                        break;
                    case 4:
                        lock_time = reader.ReadInt32();
                        break;
                    case 5:
                        pet_id = reader.ReadInt32();
                        break;
                    default:
                        // Any field number outside 1 to 5 lands here. It is passed to
                        // LuaProtoUtility.ReadFieldItem with this message's MsgId and the field
                        // number instead of being dropped by the switch.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        // The table is created only on the first unknown field, so a message with
                        // none allocates nothing in Lua; later unknown fields in the same Read
                        // reuse it.
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        /// <summary>
        /// Writes a header plus a varint for each field in ascending field-number order and omits
        /// any field equal to its default. An instance whose five fields are all zero therefore
        /// produces an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (npc_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_uid, writer);
            }
            if (lock_pid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(lock_pid, writer);
            }
            // The test is only against zero, so a negative status is still written, going out
            // through WriteInt32 as a varint.
            if (status != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
            }
            if (lock_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(lock_time, writer);
            }
            if (pet_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_id, writer);
            }
        }
    }

    // Msg:MsgRequestEnterCatchPet
    [global::ProtoBuf.ProtoContract(Name = @"MsgRequestEnterCatchPet")]
    [global::System.SerializableAttribute]
    public class MsgRequestEnterCatchPet : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestEnterCatchPet()
        {
            MsgId = 1909787214;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint npc_uid;

        /// <summary>
        /// Same loop as CatchPetNpc.Read, with only field 1 declared; every other field number goes
        /// to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        npc_uid = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero npc_uid writes nothing, so the message body is empty in that case.
            if (npc_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_uid, writer);
            }
        }
    }

    // Msg:MsgRequestCatchPet
    [global::ProtoBuf.ProtoContract(Name = @"MsgRequestCatchPet")]
    [global::System.SerializableAttribute]
    public class MsgRequestCatchPet : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestCatchPet()
        {
            MsgId = 2803071678;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npc_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint npc_uid;

        /// <summary>
        /// Only field 1 is declared here; every other field number is routed through
        /// LuaProtoUtility into extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        npc_uid = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (npc_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_uid, writer);
            }
        }
    }

    // Msg:MsgResponseCatchNpcInfo
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseCatchNpcInfo")]
    [global::System.SerializableAttribute]
    public class MsgResponseCatchNpcInfo : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgResponseCatchNpcInfo()
        {
            MsgId = 2707479277;
        }

        /// <summary>
        /// Repeated field 1 holding nested CatchPetNpc messages. It starts as an empty list rather
        /// than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"npcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CatchPetNpc> npcs = new List<CatchPetNpc>();

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Reads one or more consecutive field-1 entries in a single pass. The do-while
                    // continues as long as TryReadFieldHeader finds field 1 again, using the
                    // number saved in num_npcs.
                    case 1:
                        var item_npcs = this.npcs;
                        int num_npcs = reader.FieldNumber;
                        // The list is emptied before the run is read, so it does not keep elements
                        // from an earlier Read of the same instance.
                        item_npcs.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this element's length-delimited
                            // bytes, so the nested Read stops at the element's end instead of
                            // consuming the outer message. EndSubItem then restores the outer
                            // position.
                            var token_tempnpcs = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A fresh CatchPetNpc is made for each element, so each gets its own
                            // extend table if it carries unknown fields.
                            var subItem_npcs = new CatchPetNpc();

                            subItem_npcs.Read(reader);

                            item_npcs.Add(subItem_npcs);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_tempnpcs, reader);
                        }
                        while (reader.TryReadFieldHeader(num_npcs));

                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;

                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldNumber);

                        break;
                }
            }
        }

        /// <summary>
        /// Each element becomes its own length-delimited field-1 entry, whose body
        /// CatchPetNpc.Write produces between StartSubItem and EndSubItem. For example, two npcs
        /// give two field-1 entries, and an empty list writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.npcs != null)
            {
                foreach (var item_npcs in this.npcs)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token_npcs = global::ProtoBuf.ProtoWriter.StartSubItem(item_npcs, writer);

                    item_npcs.Write(writer);

                    global::ProtoBuf.ProtoWriter.EndSubItem(token_npcs, writer);
                }
            }
        }
    }
}
