/*
 * Defines protobuf message classes for task and newbie-progress traffic. Each class derives from
 * ProtoBuf.Net.Msg and encodes itself by hand in Read and Write. Read walks field headers until
 * the reader reports none left. It decodes known field numbers into public fields and hands every
 * other number to LuaProtoUtility, which stores it in a Lua table called extend that is created
 * only when needed. Write emits only the known fields and skips scalars equal to zero. Nested
 * MayDayTaskInfo and NewbieInfo objects are written as length-delimited sub-items, and their own
 * Read and Write run inside that boundary.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{
    /// <summary>
    /// Message with two int fields. Its Read and Write follow the pattern that every single-scalar
    /// class below repeats, so the notes here hold for them too.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRequireUseOfferToken")]
    public class MsgResponseRequireUseOfferToken : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class has no member for. It is null after a Read that
        /// met none. Write never emits it, so such fields are lost if a message is read and then
        /// written again.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// MsgId is fixed per class and is passed to LuaProtoUtility both when extend is created
        /// and when each unknown field is stored.
        /// </summary>
        public MsgResponseRequireUseOfferToken() { MsgId = 2130114844U; }

        /// <summary>
        /// The attributes describe field 1 as a zero-default varint, but the hand-written Read and
        /// Write below do the actual encoding. Their field numbers must be kept in step with these
        /// attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"require_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int require_player_id;
        /// <summary>
        /// Fields are decoded in whatever order they arrive, and a repeated number overwrites, so
        /// the last value wins. Known fields are not reset first, so on a reused instance a field
        /// missing from the stream keeps its earlier value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset on every Read so unknown fields from a previous message are not carried into
            // this one.
            extend = null;
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of input, or at the end of an enclosing
            // sub-item, which ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        require_player_id = reader.ReadInt32();
                        break;
                    // Any field number other than 1 and 2 goes to Lua instead of being skipped, so
                    // Lua code can read values this class has no member for.
                    default:
                        // The Lua environment is looked up only on this path, so a message with
                        // only known fields never touches LuaManager.
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        // The table is created at most once per Read, on the first unknown field,
                        // and reused for later ones.
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        // The next ReadFieldHeader assumes this call has consumed the field's
                        // value and left the reader at the following header.
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        /// <summary>
        /// Fields equal to 0 are omitted; a reader starting from a fresh instance gets 0 for them
        /// anyway. Example: result 0 and require_player_id 7 writes only header 0x10 followed by
        /// 0x07.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Skipping zero means an explicit 0 cannot be told apart from an absent field on the
            // receiving side.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // Under protobuf int32 varint encoding, a negative result takes ten bytes on the
                // wire.
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (require_player_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(require_player_id, writer);
            }
        }
		}

    /// <summary>
    /// Single-field message; flag travels as field 1, following the same read and write pattern as
    /// the class above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStartOrStopSceneAi")]
    public class MsgRequestStartOrStopSceneAi : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestStartOrStopSceneAi() { MsgId = 2548182391U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int flag;
        /// <summary>
        /// Field 1 fills flag, and every other number lands in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        flag = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Example: flag 1 encodes as the bytes 0x08 0x01, while flag 0 produces an empty body.
            if (flag != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(flag, writer);
            }
        }
		}

    /// <summary>
    /// Single-field message carrying only result as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStartOrStopSceneAi")]
    public class MsgResponseStartOrStopSceneAi : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseStartOrStopSceneAi() { MsgId = 180379673U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        /// <summary>
        /// Same loop as the other scalar messages: field 1 fills result, and anything else goes to
        /// extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero result writes nothing, so an empty body decodes back to result 0 on a fresh
            // instance.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
		}

    /// <summary>
    /// Message with no body. Read and Write do nothing, so extend is never assigned here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetWeekTask")]
    public class MsgRequestGetWeekTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetWeekTask() { MsgId = 1683980545U; }

        /// <summary>
        /// Reads no field headers at all, so any bytes present in the body are not consumed by this
        /// method.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        /// <summary>
        /// Writes nothing; the serialized body is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		}

    /// <summary>
    /// Two-field message: result as field 1 and task_id as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetWeekTask")]
    public class MsgResponseGetWeekTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseGetWeekTask() { MsgId = 3345324240U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int task_id;
        /// <summary>
        /// Either field may be absent, in which case that member keeps its current value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        task_id = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // Example: result 0 and task_id 300 writes header 0x10 and then the two-byte varint
            // 0xAC 0x02, since 300 splits into 7-bit groups 44 and 2.
            if (task_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
            }
        }
		}

    /// <summary>
    /// Message with no body, handled the same way as the other empty requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestBreakOffDailyTask")]
    public class MsgRequestBreakOffDailyTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestBreakOffDailyTask() { MsgId = 4257009870U; }

        /// <summary>
        /// Consumes nothing from reader and leaves extend untouched.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		}

    /// <summary>
    /// Single-field message carrying pet_item_id as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewBieSelectPet")]
    public class MsgRequestNewBieSelectPet : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestNewBieSelectPet() { MsgId = 3293550476U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pet_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pet_item_id;
        /// <summary>
        /// Field 1 fills pet_item_id, and other numbers go to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        pet_item_id = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A pet_item_id of 0 is not written, so the receiver cannot distinguish it from a
            // missing field.
            if (pet_item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_item_id, writer);
            }
        }
		}

    /// <summary>
    /// Two-field message: result as field 1 and pet_item_id as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewBieSelectPet")]
    public class MsgResponseNewBieSelectPet : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseNewBieSelectPet() { MsgId = 589757860U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pet_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pet_item_id;
        /// <summary>
        /// Both known fields are varints; the order on the wire does not matter to this loop.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        pet_item_id = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // Each field is written independently, so a nonzero pet_item_id is sent even when
            // result is 0.
            if (pet_item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_item_id, writer);
            }
        }
		}

    /// <summary>
    /// Single-field message carrying task_id as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoticeAcceptOfferTokenTask")]
    public class MsgNoticeAcceptOfferTokenTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgNoticeAcceptOfferTokenTask() { MsgId = 3986849989U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int task_id;
        /// <summary>
        /// Field 1 fills task_id, and other numbers go to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        task_id = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Example: task_id 5 writes 0x08 0x05, while task_id 0 leaves the body empty.
            if (task_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
            }
        }
		}

    /// <summary>
    /// Message with no body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetMayDayTask")]
    public class MsgRequestGetMayDayTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetMayDayTask() { MsgId = 1473975170U; }

        /// <summary>
        /// Consumes nothing and leaves extend at null.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		}

    /// <summary>
    /// Single-field message carrying task_id as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetMayDayTask")]
    public class MsgResponseGetMayDayTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseGetMayDayTask() { MsgId = 2878598182U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int task_id;
        /// <summary>
        /// Same scalar pattern: field 1 fills task_id, and anything else goes to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        task_id = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        /// <summary>
        /// Only a nonzero task_id is written.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (task_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
            }
        }
		}

    /// <summary>
    /// Message with no body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCheckMayDayTask")]
    public class MsgRequestCheckMayDayTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestCheckMayDayTask() { MsgId = 2933458301U; }

        /// <summary>
        /// Consumes nothing; the body is expected to be empty.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		}

    /// <summary>
    /// Used as an element of MsgResponseCheckMayDayTask.info. It still has its own MsgId and
    /// extend, so unknown fields inside one element go into that element's own Lua table.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MayDayTaskInfo")]
    public class MayDayTaskInfo : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MayDayTaskInfo() { MsgId = 3344046072U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dungeonid;
        /// <summary>
        /// When called from the parent's Read, this runs inside a sub-item opened by StartSubItem.
        /// ReadFieldHeader then returns 0 at the element's end instead of reading on into the
        /// parent's fields.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        dungeonid = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        /// <summary>
        /// Writes only the element body; the parent supplies the field header and length prefix
        /// around it. A dungeonid of 0 yields an element with no bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (dungeonid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
            }
        }
		}

    /// <summary>
    /// Carries result as field 1 and a repeated list of nested MayDayTaskInfo elements as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCheckMayDayTask")]
    public class MsgResponseCheckMayDayTask : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseCheckMayDayTask() { MsgId = 1236299605U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        /// <summary>
        /// Starts as an empty list so Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.MayDayTaskInfo> info = new global::System.Collections.Generic.List<game_common.net_msg.MayDayTaskInfo>();
		
        /// <summary>
        /// Scalars follow the usual pattern. The list is decoded as a run of length-delimited
        /// elements, each parsed by its own MayDayTaskInfo.Read.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int _r1;
                global::ProtoBuf.SubItemToken _t1;
                game_common.net_msg.MayDayTaskInfo _x1;
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        // Keeps the field number so the do-while below can consume consecutive
                        // field-2 entries in one pass.
                        _r1 = reader.FieldNumber;
                        // Clear runs each time a run of field 2 begins. If field-2 entries arrive
                        // split by another field, only the last run remains in info.
                        info.Clear();
                        do
                        {
                            // StartSubItem reads the element's length prefix and bounds the reader
                            // to it. The returned token must be handed to EndSubItem after the
                            // element is read.
                            _t1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new element per entry, so nothing carries over between elements.
                            _x1 = new game_common.net_msg.MayDayTaskInfo();
                            _x1.Read(reader);
                            info.Add(_x1);
                            // Restores the parent's bounds so reading continues after this
                            // element.
                            global::ProtoBuf.ProtoReader.EndSubItem(_t1, reader);
                        }
                        while (reader.TryReadFieldHeader(_r1));
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // info is null only if a caller assigned null, and then field 2 is omitted. An empty
            // list also writes nothing, which a reader sees the same as absent.
            if (info != null)
            {
                foreach (var __key_1 in info)
                {
                    // Each element gets its own field-2 header with the length-delimited wire
                    // type.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket exactly one element's Write, so the
                    // length prefix covers that element's bytes.
                    var __st_1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)__key_1, writer);
                    __key_1.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__st_1, writer);
                }
            }
        }
		}

    /// <summary>
    /// Message with no body; Read and Write are empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckNewbieInfoRequest")]
    public class MsgCheckNewbieInfoRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgCheckNewbieInfoRequest() { MsgId = 2590536730U; }

        /// <summary>
        /// Consumes nothing and never assigns extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
		}

    /// <summary>
    /// Used as an element of MsgCheckNewbieInfoResponse.info_list: a step_key with a repeated int
    /// step_list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewbieInfo")]
    public class NewbieInfo : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public NewbieInfo() { MsgId = 2866056066U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"step_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int step_key;
        /// <summary>
        /// Starts empty; Read appends to it, and Write emits one entry per value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"step_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> step_list = new global::System.Collections.Generic.List<int>();
  
        /// <summary>
        /// Known fields are step_key (field 1) and step_list (field 2). Other numbers go to this
        /// element's own extend table.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int _r1;
                global::ProtoBuf.SubItemToken _t1;
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        step_key = reader.ReadInt32();
                        break;
                    case 2:
                        // Repeated ints may arrive unpacked, with a varint header per value, or
                        // packed as one length-delimited block. The wire type of the header
                        // decides which form to decode.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Unpacked form: keep reading while the next header is still field 2.
                            // Example: bytes 0x10 0x03 0x10 0x05 add 3 and then 5.
                            _r1 = reader.FieldNumber;
                            do step_list.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(_r1));
                        }
                        else
                        {
                            // Packed form: the length prefix bounds the block, and HasSubValue
                            // reports whether varints remain. Example: 0x12 0x02 0x03 0x05 also
                            // adds 3 and then 5.
                            _t1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                step_list.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_t1, reader);
                        }
                        // step_list is never cleared, unlike the nested-message lists. Values from
                        // several runs, or values already present on a reused instance, are
                        // appended together.
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (step_key != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(step_key, writer);
            }
            // Only the unpacked form is written, though Read accepts both forms.
            if (step_list != null)
            {
                foreach (var __key_1 in step_list)
                {
                    // Unlike scalar fields, a 0 element is still written. Example: [0, 4] becomes
                    // 0x10 0x00 0x10 0x04.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__key_1, writer);
                }
            }
        }
  
		}

    /// <summary>
    /// Carries is_newbie as field 1 and a repeated list of nested NewbieInfo elements as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckNewbieInfoResponse")]
    public class MsgCheckNewbieInfoResponse : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgCheckNewbieInfoResponse() { MsgId = 2735244207U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_newbie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_newbie;
        /// <summary>
        /// Starts as an empty list so Read can call Clear and Add directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.NewbieInfo> info_list = new global::System.Collections.Generic.List<game_common.net_msg.NewbieInfo>();
		
        /// <summary>
        /// Same shape as MsgResponseCheckMayDayTask.Read, with NewbieInfo elements instead of
        /// MayDayTaskInfo.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int _r1;
                global::ProtoBuf.SubItemToken _t1;
                game_common.net_msg.NewbieInfo _x1;
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        is_newbie = reader.ReadInt32();
                        break;
                    case 2:
                        // Remembers field 2 so consecutive entries are taken in one pass.
                        _r1 = reader.FieldNumber;
                        // Clear runs at the start of each run of field 2, so a later run replaces
                        // an earlier one.
                        info_list.Clear();
                        do
                        {
                            // Bounds the reader to one element's bytes. NewbieInfo.Read, including
                            // its packed step_list handling, cannot read past that element.
                            _t1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            _x1 = new game_common.net_msg.NewbieInfo();
                            _x1.Read(reader);
                            info_list.Add(_x1);
                            global::ProtoBuf.ProtoReader.EndSubItem(_t1, reader);
                        }
                        while (reader.TryReadFieldHeader(_r1));
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (is_newbie != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_newbie, writer);
            }
            // A null or empty info_list writes nothing for field 2.
            if (info_list != null)
            {
                foreach (var __key_1 in info_list)
                {
                    // Every element is written as its own length-delimited field-2 entry, with the
                    // length prefix filled in by the StartSubItem/EndSubItem pair.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var __st_1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)__key_1, writer);
                    __key_1.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__st_1, writer);
                }
            }
        }
		}

    /// <summary>
    /// Two-field message: step_key as field 1 and step as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUpdateNewbieInfoRequest")]
    public class MsgUpdateNewbieInfoRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgUpdateNewbieInfoRequest() { MsgId = 1843364275U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"step_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int step_key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int step;
        /// <summary>
        /// Both fields are varints and may arrive in either order; unknown numbers go to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        step_key = reader.ReadInt32();
                        break;
                    case 2:
                        step = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (step_key != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(step_key, writer);
            }
            // step is sent only when nonzero, independently of step_key.
            if (step != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(step, writer);
            }
        }
		}

    /// <summary>
    /// Single-field message carrying newbie as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetNewbieRequest")]
    public class MsgSetNewbieRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgSetNewbieRequest() { MsgId = 2784636224U; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"newbie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int newbie;
        /// <summary>
        /// Field 1 fills newbie, and other numbers go to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        newbie = reader.ReadInt32();
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A newbie value of 0 is omitted, so the receiver sees the same as an empty message.
            if (newbie != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(newbie, writer);
            }
        }
		}

    /// <summary>
    /// Carries only a repeated int list, submit_tasks, as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestOnekeyFinishExperience")]
    public class MsgRequestOnekeyFinishExperience : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestOnekeyFinishExperience() { MsgId = 3499648383U; }

        /// <summary>
        /// Starts empty; Read appends to it without clearing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"submit_tasks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> submit_tasks = new global::System.Collections.Generic.List<int>();
  
        /// <summary>
        /// Follows the same packed-or-unpacked decoding used for NewbieInfo.step_list, here under
        /// field 1.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int _r1;
                global::ProtoBuf.SubItemToken _t1;
                XLua.LuaEnv lua;
                switch (fieldNumber)
                {
                    case 1:
                        // A non-length-delimited header means unpacked values. Example: 0x08 0x02
                        // 0x08 0x09 adds 2 and then 9.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            _r1 = reader.FieldNumber;
                            do submit_tasks.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(_r1));
                        }
                        else
                        {
                            // Packed block: 0x0A 0x02 0x02 0x09 adds the same two values, read
                            // until HasSubValue reports the block is used up.
                            _t1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                submit_tasks.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_t1, reader);
                        }
                        break;
                    default:
                        lua = LuaManager.Instance.LuaEnv;
                                    
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldNumber);
						         break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A null or empty list writes nothing. Otherwise each value, including 0, gets its own
            // field-1 header in unpacked form.
            if (submit_tasks != null)
            {
                foreach (var __key_1 in submit_tasks)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__key_1, writer);
                }
            }
        }
  
		}
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
