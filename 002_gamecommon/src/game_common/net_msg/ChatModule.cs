/*
 * Defines protobuf chat request messages: one link payload, ChatLinkRequest, and six request kinds
 * that each carry text, an optional nested link, an optional nested voice payload and some integer
 * fields. Every class sets its MsgId in the constructor and overrides Read and Write, driving
 * protobuf-net's ProtoReader and ProtoWriter field by field. The request classes embed
 * ChatLinkRequest and ChatVoice as length-delimited sub-messages, calling their Read and Write
 * between StartSubItem and EndSubItem. Field numbers a reader does not recognize are parsed into a
 * per-object Lua table, extend, through LuaProtoUtility and the shared Lua environment from
 * LuaManager.
 */
namespace game_common.net_msg
{

    /// <summary>
    /// Link payload embedded as the chatlink sub-message in every request class below. It has five
    /// int32 fields and one string field, and it sets its own MsgId even when it is used only as a
    /// nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatLinkRequest")]
    public class ChatLinkRequest : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers Read does not handle. It stays null unless at least one
        /// unknown field arrives, and Read clears it first, so extras from an earlier parse never
        /// survive a new one. Write never emits its contents.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// The number in ProtoMember, the case label in Read and the header number in Write are
        /// kept in step by hand. Changing only one of them breaks round-tripping for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type = default(int);
        /// <summary>
        /// Plain int32 varint like type. A value of 0 is never written, so a receiver cannot tell
        /// an explicit 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int place = default(int);
        /// <summary>
        /// Shares its name with the local id in Read, which is why Read assigns it through this.id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id = default(int);
        /// <summary>
        /// param1 and param2 follow the same rule as the fields above: Write skips 0 and Read
        /// leaves the old value when the field is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param1 = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param2 = default(int);
        /// <summary>
        /// The only length-delimited field in this class. Its default is the empty string rather
        /// than null, matching the comparison Write uses to skip it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sparma", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sparma = @"";

        /// <summary>
        /// Assigns the identifier inherited from Msg. The default branch of Read passes this MsgId
        /// to LuaProtoUtility, so it must be set before Read runs, and construction ensures it.
        /// </summary>
        public ChatLinkRequest()
        {
            MsgId = 1845645358;
        }


        /// <summary>
        /// Consumes field headers until ReadFieldHeader returns zero or less. That happens at the
        /// end of the input or, when this object is nested, at the sub-item boundary set by the
        /// caller's StartSubItem. Known fields that are absent from the input keep whatever values
        /// the object already held, because only extend is reset up front.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            // Fields may arrive in any order, and the loop handles each header independently of
            // the ones before it.
            while (true)
            {
                // The field number drives the switch. The typed read in the matching case then
                // consumes that field's payload.
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    // A repeated scalar field simply overwrites the earlier value, so the last
                    // occurrence in the stream wins. For example, type=3 followed by type=7 leaves
                    // 7.
                    case 1:
                        {
                            type = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            place = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            // this.id is required here because a bare id would refer to the loop's
                            // field number.
                            this.id = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            param1 = reader.ReadInt32();
                            break;
                        }
                    case 5:
                        {
                            param2 = reader.ReadInt32();
                            break;
                        }
                    case 6:
                        {
                            // Reads a length-prefixed UTF-8 string, for example header 0x32,
                            // length 0x02 and two bytes giving a two-character value.
                            sparma = reader.ReadString();
                            break;
                        }
                    // Every unknown field number lands here. The Lua environment is looked up only
                    // on this path, so messages with only known fields never touch LuaManager. The
                    // table is created on the first unknown field, and every later unknown field
                    // goes into the same table.
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            // ReadFieldItem has to consume this field's payload. Otherwise the
                            // next ReadFieldHeader would treat payload bytes as a header.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

    

        /// <summary>
        /// Emits fields in ascending number order and only when they differ from their defaults.
        /// Example: type=5, place=0, sparma="ab" writes 0x08 0x05 for field 1, nothing for field 2,
        /// then 0x32 0x02 and the two string bytes for field 6.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
          if(type != default(int))
          { 
            // Variant with TwosComplement means a non-negative value takes one to five bytes. A
            // negative int32 is sign-extended to 64 bits and always takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
          }
          if(place != default(int))
          { 
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(place, writer);
          }
          // Here id is the field, since Write has no local of that name.
          if(id != default(int))
          { 
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
          }
          if(param1 != default(int))
          { 
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(param1, writer);
          }
          if(param2 != default(int))
          { 
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(param2, writer);
          }
          // Compares against the empty string to match the DefaultValue attribute, so "" is
          // skipped and a one-character string is written.
          if(sparma != @"")
          { 
            // WireType.String means length-delimited, not text specifically. The request classes
            // use the same wire type for their nested messages.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(sparma, writer);
          }
        }
    }
  
    /// <summary>
    /// Request with free text, an optional link and voice sub-message, and a background id. Guild
    /// and Scene requests use the same field numbers and code, and only their MsgId values differ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgWorldChatRequest")]
    public class MsgWorldChatRequest : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-field table, filled lazily by Read as in ChatLinkRequest and never written back.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        /// <summary>
        /// Nested message field where null means absent. Write emits nothing for null, and Read
        /// creates an instance only when field 2 first appears.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        /// <summary>
        /// ChatVoice is read and written like chatlink, through its own Read and Write between the
        /// sub-item calls.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        /// <summary>
        /// Last field of this layout. Its 0 default is skipped on write like the other ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);

        /// <summary>
        /// The MsgId is the only thing separating this request from the identically laid-out Guild
        /// and Scene requests.
        /// </summary>
        public MsgWorldChatRequest()
        {
            MsgId = 584703564;
        }

        /// <summary>
        /// Same loop shape as ChatLinkRequest.Read, with two cases that descend into nested
        /// messages.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // StartSubItem reads the length prefix, limits the reader to the
                            // nested bytes and returns a token. chatlink.Read stops at that limit,
                            // and EndSubItem with the same token restores the outer limit. Without
                            // EndSubItem, the outer loop would stay confined to the sub-message.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing chatlink is reused, so a second field 2 merges into the
                            // same object instead of replacing it. That object's extend is still
                            // cleared, because its own Read resets it.
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 3:
                        {
                            // Same sub-item sequence as field 2. The variable name can be reused
                            // because each case body has its own braces and therefore its own
                            // scope.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 4:
                        {
                            // A plain varint read. No sub-item calls are needed because the value
                            // is not length-delimited.
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Reached for any number other than 1 to 4. The table is tied to this
                            // request's MsgId, not to that of a nested message.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Writes context, chatlink, voicecontent and chat_bg_id in field order, skipping empty
        /// strings, null sub-messages and zero.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            if (chatlink != null)
            {
                // The header comes first with the length-delimited wire type. The byte for field 2
                // is 0x12.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited block, and EndSubItem closes it so the
                // length prefix covers exactly the bytes chatlink.Write produced. The two calls
                // must stay paired around the nested Write.
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (voicecontent != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // Same pairing as chatlink. A null voicecontent emits nothing, not even an empty
                // block.
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                // Uses the same Variant encoding as in ChatLinkRequest, so a negative background
                // id costs ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
        }
    }

    /// <summary>
    /// Shares MsgWorldChatRequest's layout: context 1, chatlink 2, voicecontent 3, chat_bg_id 4. A
    /// receiver can tell the two apart only by MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgGuildChatRequest")]
    public class MsgGuildChatRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);
      
        /// <summary>
        /// Only this identifier differs from the World and Scene requests. It also keys the Lua
        /// table built for unknown fields.
        /// </summary>
        public MsgGuildChatRequest()
        {
            MsgId = 3457746186;
        }

        /// <summary>
        /// Parses fields 1 to 4 and routes anything else to the Lua table. Absent fields keep their
        /// previous values.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // Narrows the reader to the nested link bytes. The matching EndSubItem
                            // must run even when the nested message is empty.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 3:
                        {
                            // The same nested-read pattern, applied to the voice payload in field
                            // 3.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 4:
                        {
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Unknown numbers, including any number above 4, are collected here
                            // instead of causing an error.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Field order and skip rules are the same as for the World request, so equal content gives
        /// identical bytes apart from the MsgId carried by Msg.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            if (chatlink != null)
            {
                // Wire type String marks a length-delimited block, which is what StartSubItem and
                // EndSubItem produce around chatlink.Write.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (voicecontent != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
        }
    }

    /// <summary>
    /// Third request with the World and Guild layout. Its Read and Write bodies are the same code
    /// and differ only through MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSceneChatRequest")]
    public class MsgSceneChatRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);

        /// <summary>
        /// Sets the identifier before any Read, so the Lua helpers in the default branch receive
        /// it.
        /// </summary>
        public MsgSceneChatRequest()
        {
            MsgId = 1268470951;
        }



        /// <summary>
        /// Resets extend, then loops until ReadFieldHeader returns zero or less. The nested cases
        /// reuse existing chatlink and voicecontent objects when present.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // Nested link. The token from StartSubItem must reach EndSubItem
                            // unchanged for the reader's bounds to be restored.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 3:
                        {
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 4:
                        {
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // As in the other classes, the Lua environment is fetched only when an
                            // unknown field appears.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Emits only non-default fields. A message with empty context, no link, no voice and
        /// chat_bg_id 0 writes zero bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            if (chatlink != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (voicecontent != null)
            {
                // The voice block is written only when present, with StartSubItem and EndSubItem
                // framing its length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
        }
    }
  
    /// <summary>
    /// Direct-message request. The extra playerid at field 2 pushes chatlink, voicecontent and
    /// chat_bg_id to fields 3, 4 and 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPrivateChatRequest")]
    public class MsgPrivateChatRequest : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-field table with the same lifecycle as in the other classes.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        /// <summary>
        /// Unsigned varint, so it never sign-extends. Values up to 4294967295 take at most five
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);
        /// <summary>
        /// Field 3 here, not 2 as in World, Guild and Scene. Case blocks copied from those classes
        /// must be renumbered.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);

        /// <summary>
        /// The constructor sets MsgId, and Read passes it to the Lua helpers for unknown fields.
        /// </summary>
        public MsgPrivateChatRequest()
        {
            MsgId = 552669176;
        }



        /// <summary>
        /// Same loop as the other requests, with five known field numbers and a uint field at 2.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // ReadUInt32 pairs with WriteUInt32 in Write. Reading it as int32
                            // would turn values above 2147483647 negative.
                            playerid = reader.ReadUInt32();
                            break;
                        }
                    case 3:
                        {
                            // The nested link is read from field 3 in this class, using the same
                            // sub-item framing.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 4:
                        {
                            // The nested voice payload is read from field 4 in this class.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 5:
                        {
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Every number outside 1 to 5 goes to the Lua table.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Writes fields 1 to 5 in order, with playerid as an unsigned varint between context and
        /// chatlink.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            // A player id of 0 is not sent. The receiver's default of 0 then yields the same
            // value.
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (chatlink != null)
            {
                // The header byte for field 3 with the length-delimited wire type is 0x1A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (voicecontent != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                // chat_bg_id is written as field 5 in this class, matching case 5 in Read.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
        }
    }

    /// <summary>
    /// Team request. It adds isauto at field 3, between chatlink at 2 and voicecontent at 4, with
    /// chat_bg_id at 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamChatRequest")]
    public class MsgTeamChatRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        /// <summary>
        /// int32 varint, with 0 skipped on write like the other ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isauto", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isauto = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);

        /// <summary>
        /// Sets this class's MsgId for the base Msg and the Lua unknown-field helpers.
        /// </summary>
        public MsgTeamChatRequest()
        {
            MsgId = 883443384;
        }

        /// <summary>
        /// Parses the five known fields. Unknown numbers go to extend, and fields absent from the
        /// input keep their prior values.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // Nested link framing, identical to the other requests.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 3:
                        {
                            // Any int32 is accepted. No range check is applied.
                            isauto = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            // The voice payload is read from field 4 here, after isauto.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 5:
                        {
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Reached only for numbers outside 1 to 5.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Writes in field order. isauto sits between chatlink and voicecontent, so its header byte
        /// is 0x18.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            if (chatlink != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (isauto != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(isauto, writer);
            }
            if (voicecontent != null)
            {
                // The header byte for field 4 with the length-delimited wire type is 0x22.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
        }
    }
  
    /// <summary>
    /// Another layout: context 1, chatlink 2, chat_bg_id 3, voicecontent 4, hide_icon 5. Here
    /// chat_bg_id comes before voicecontent, unlike the other requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSmallLoudspeakerChatRequest")]
    public class MsgSmallLoudspeakerChatRequest : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chatlink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatLinkRequest chatlink = null;
        /// <summary>
        /// Field 3 here, not 4 or 5 as in the other requests, so its case label and header must say
        /// 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"chat_bg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_bg_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"voicecontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatVoice voicecontent = null;
        /// <summary>
        /// int32 varint at field 5, skipped on write when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hide_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hide_icon = default(int);

        /// <summary>
        /// Sets MsgId for this request. The Lua table for unknown fields is keyed by it.
        /// </summary>
        public MsgSmallLoudspeakerChatRequest()
        {
            MsgId = 4276036288;
        }



        /// <summary>
        /// Same loop structure, but with case order following this class's numbering: scalar at 3
        /// and nested voice at 4.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var id = reader.ReadFieldHeader();
                if (id <= 0) break;
                switch (id)
                {
                    case 1:
                        {
                            context = reader.ReadString();
                            break;
                        }
                    case 2:
                        {
                            // Nested link at field 2, framed by the StartSubItem and EndSubItem
                            // pair.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (chatlink == null)
                                chatlink = new ChatLinkRequest();

                            chatlink.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 3:
                        {
                            chat_bg_id = reader.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            // Nested voice at field 4. An existing instance is reused, so repeated
                            // occurrences merge into it.
                            var msgPrefix_read = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (voicecontent == null)
                                voicecontent = new ChatVoice();

                            voicecontent.Read(reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(msgPrefix_read, reader);
                            break;
                        }
                    case 5:
                        {
                            // Reads a plain varint. A value of 0 and an absent field give the same
                            // result.
                            hide_icon = reader.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Unknown numbers, anything outside 1 to 5, go to the Lua table
                            // created on first need.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, id);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Emits the five fields in ascending order, skipping defaults. For example, only
        /// hide_icon=1 set writes 0x28 0x01.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (context != @"")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(context, writer);
            }
            if (chatlink != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(chatlink, writer);
                chatlink.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (chat_bg_id != default(int))
            {
                // The header byte for field 3 with the Variant wire type is 0x18.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(chat_bg_id, writer);
            }
            if (voicecontent != null)
            {
                // The voice block is written as field 4 here, with length framing supplied by the
                // sub-item calls.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var msgPrefix_write = global::ProtoBuf.ProtoWriter.StartSubItem(voicecontent, writer);
                voicecontent.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(msgPrefix_write, writer);
            }
            if (hide_icon != default(int))
            {
                // hide_icon is the last field. Nothing in extend is appended after it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(hide_icon, writer);
            }
        }
    }
}
