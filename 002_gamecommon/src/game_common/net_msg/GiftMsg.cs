/*
 * Hand-written protobuf-net encoders and decoders for a set of message classes, each deriving from
 * ProtoBuf.Net.Msg and setting a fixed MsgId in its constructor. Read loops over field headers
 * until the reader returns 0, stores each declared field by its number, and sends any other field
 * number into a per-instance LuaTable built through the LuaManager singleton and LuaProtoUtility.
 * Write emits the declared fields in ascending field-number order and skips any scalar equal to
 * zero or to the empty string. List fields are read and written as length-delimited sub-items by
 * calling each element's own Read or Write between StartSubItem and EndSubItem, so an element's
 * Read has to stop at the sub-item boundary.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using XLua;

namespace game_common.net_msg
{
    //赠送道具
    [Serializable, ProtoContract(Name = @"RecevieGift")]
    public partial class RecevieGift : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds every field whose number this class does not declare, as filled by
        /// LuaProtoUtility.ReadFieldItem. It stays null unless Read meets such a field, and Write
        /// never emits it, so these values do not survive a read-then-write round trip.
        /// </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Encoded as a plain varint. It is written only when nonzero, so a receiver cannot tell a
        /// player id of 0 from a missing field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        [ProtoMember(3, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemid;

        [ProtoMember(5, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int num;

        /// <summary>
        /// Field numbers and declaration order differ here (1, 3, 5 above, then 2 and 4). Only the
        /// ProtoMember numbers and the switch cases in Read and Write matter on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        [ProtoMember(4, IsRequired = false, Name = @"context", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string context = "";

        /// <summary>
        /// The constructor sets MsgId, so the number is already in place when Read uses it to build
        /// the Lua table. This also holds for instances created inside a list read.
        /// </summary>
        public RecevieGift()
        {
            MsgId = 1018352350;
        }

        /// <summary>
        /// Fills this instance from the current message body or sub-item. Declared fields are only
        /// assigned, never reset, so a field absent from the stream keeps the value the instance
        /// already held.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Clearing extend first stops a reused instance from carrying unknown fields over from
            // a previous message.
            extend = null;
            // This local shadows the num field, which is why case 5 below must assign through
            // this.num.
            int num;
            // ReadFieldHeader returns the field number of the next entry, or 0 once the message
            // body or the enclosing sub-item is used up. That 0 is what ends the loop when this
            // class is read as a list element.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Stream order does not matter: each header is dispatched by number, and if a
                    // number repeats, the later value overwrites the earlier one.
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        name = reader.ReadString();
                        break;
                    case 3:
                        itemid = reader.ReadInt32();
                        break;
                    case 4:
                        context = reader.ReadString();
                        break;
                    case 5:
                        // Without the this. prefix, the value would land in the loop variable, the
                        // field would stay unset, and the next ReadFieldHeader would simply
                        // overwrite the value.
                        this.num = reader.ReadInt32();
                        break;
                    // Any field number not listed above goes here. The Lua environment is touched
                    // only when such a field actually appears, so messages with only known fields
                    // decode without Lua.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // The table is created at most once per Read, for the first
                                // unknown field. It is keyed by this class's MsgId so
                                // LuaProtoUtility can tie it to the matching message layout.
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            // The current field's value is consumed from the reader and stored in
                            // extend under its field number, which leaves the reader positioned at
                            // the next header for the loop.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Writes only the declared fields, lowest number first, and omits each one that holds its
        /// default. A fresh instance with no fields set therefore writes zero bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // The header is the field number shifted left three bits, OR'd with the wire type. For
            // playerid 7, that gives header byte 8 (1<<3|0) followed by varint 7. The ulong cast
            // only widens the uint, so the test is the same as playerid != 0.
            if (playerid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            // Length-delimited strings use wire type 2, so this header byte is 18 (2<<3|2). An
            // empty name is skipped entirely rather than sent as a zero-length string.
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            // With TwosComplement, a negative itemid is sign-extended to 64 bits and takes ten
            // varint bytes, while a small positive value such as 5 takes one.
            if (itemid != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemid, writer);
            }
            if (context != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(context, writer);
            }
            // The field, not the local, is tested here, since Write declares no local of that
            // name. For num 3, the output is header byte 40 (5<<3|0) followed by byte 3.
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }

    }

    [Serializable, ProtoContract(Name = @"MsgRecevieGiftResponse")]
    public partial class MsgRecevieGiftResponse : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown field numbers of the wrapper itself land here. Unknown fields inside each gift
        /// go to that gift's own extend.
        /// </summary>
        public LuaTable extend = null;

        public MsgRecevieGiftResponse()
        {
            MsgId = 2234761116;
        }

        /// <summary>
        /// Initialised to an empty list so Read can call Clear and Add without a null check.
        /// </summary>
        [ProtoMember(1, Name = @"gifts", DataFormat = DataFormat.Default)]
        public List<RecevieGift> gifts = new List<RecevieGift>();
        /// <summary>
        /// A repeated field arrives as one field-1 entry per gift, each holding a complete
        /// RecevieGift body.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The current field number is kept so the inner loop can accept
                            // further entries with the same number only.
                            int fieldNumber = reader.FieldNumber;
                            // Clearing makes a reused instance hold only the gifts decoded by this
                            // Read.
                            gifts.Clear();
                            // Each pass decodes one element. TryReadFieldHeader advances only when
                            // the next header carries the same field number, so a contiguous run
                            // of N entries yields N list items in a single switch case.
                            do
                            {
                                // The length prefix of the entry bounds the reader, so the
                                // element's Read loop sees 0 at the element's end instead of
                                // running into the wrapper's next field.
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                RecevieGift item2 = new RecevieGift();
                                // A fresh instance per element gives each gift its own MsgId, its
                                // own field values and its own extend.
                                item2.Read(reader);
                                gifts.Add(item2);
                                // Returns the reader to the wrapper's level. This must pair with
                                // the StartSubItem above, even if the element holds no fields.
                                ProtoReader.EndSubItem(token2, reader);

                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Emits one length-delimited field-1 entry per gift, in list order, and nothing for an
        /// empty list.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            // A null list writes nothing, the same as an empty one.
            if (null != gifts)
            {
                var list = gifts;
                foreach (var item in list)
                {
                    // Elements are not packed: three gifts produce three separate entries, each
                    // with header byte 10 (1<<3|2) and its own length.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The sub-item token brackets the element's bytes so their length can be
                    // written as the entry's prefix. EndSubItem closes the bracket after the
                    // element's Write has run.
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }
    [Serializable, ProtoContract(Name = @"MsgIsFriendResponse")]
    public partial class MsgIsFriendResponse : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects any field other than result, through the same lazy Lua path as the other
        /// classes.
        /// </summary>
        public LuaTable extend = null;

        public MsgIsFriendResponse()
        {
            // The only fixed per-class value; it is what separates this layout from the other
            // single-result classes that follow.
            MsgId = 1292660918;
        }

        /// <summary>
        /// The single payload. A value of 0 is never written, so zero and an absent field read back
        /// the same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        /// <summary>
        /// Apart from field 1, every header goes to extend, so a larger payload from the sender
        /// still decodes here.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // If the stream holds several field-1 entries, the last one wins.
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        public override void Write(ProtoWriter writer)
        {
            // For result -1, the output is header byte 8 followed by ten varint bytes, because
            // TwosComplement sign-extends a negative int32.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    [System.Serializable, ProtoContract(Name = @"MsgSendGiftRetResponse")]
    public partial class MsgSendGiftRetResponse : ProtoBuf.Net.Msg
    {

        public MsgSendGiftRetResponse()
        {
            // Field initialisers such as extend = null run before this constructor body, whatever
            // their position in the class text.
            MsgId = 2774173727;
        }

        public LuaTable extend = null;

        /// <summary>
        /// Same wire shape as MsgIsFriendResponse: one TwosComplement int at field 1, with unknown
        /// fields routed to extend.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        /// <summary>
        /// The body matches the other single-result readers. The only difference is the MsgId used
        /// to key the Lua table.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        public override void Write(ProtoWriter writer)
        {
            // A zero result produces an empty body, which this Read decodes back as result 0.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

    }
    [System.Serializable, ProtoContract(Name = @"MsgSendItemRetResponse")]
    public partial class MsgSendItemRetResponse : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Filled only for field numbers other than 1.
        /// </summary>
        public LuaTable extend = null;
        public MsgSendItemRetResponse()
        {
            // A different MsgId is what separates this message from MsgSendGiftRetResponse, since
            // their fields are laid out the same way.
            MsgId = 3038406654;
        }

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;
        /// <summary>
        /// One int at field 1. Everything else is handed to LuaProtoUtility with this MsgId.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        public override void Write(ProtoWriter writer)
        {
            // As in the other result messages, only a nonzero result is put on the wire.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    [Serializable, ProtoContract(Name = @"PlayerChatOnlineState")]
    public partial class PlayerChatOnlineState : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Each element of MsgGetPlayerListOnlineStateResponse.playerlists gets its own extend,
        /// created while that element is read.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// An int rather than a bool on the wire. Any nonzero value is written, and 0 is omitted
        /// like the other defaults.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"isonline", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int isonline;

        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int level;

        /// <summary>
        /// head_id and head_frame are separate varint fields (4 and 5). Leaving either at 0 drops
        /// it from the output.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"head_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int head_id;

        [ProtoMember(5, IsRequired = false, Name = @"head_frame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head_frame;
        /// <summary>
        /// This instance may stand alone or be built inside
        /// MsgGetPlayerListOnlineStateResponse.Read, and MsgId is set in both cases.
        /// </summary>
        public PlayerChatOnlineState()
        {
            MsgId = 3702238267;
        }

        /// <summary>
        /// When called as a list element, this loop runs inside a sub-item and ends when that
        /// sub-item's bytes are used up.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        isonline = reader.ReadInt32();
                        break;
                    case 3:
                        level = reader.ReadInt32();
                        break;
                    case 4:
                        head_id = reader.ReadInt32();
                        break;
                    case 5:
                        head_frame = reader.ReadInt32();
                        break;
                    // Unknown numbers inside an element go to that element's table, keyed by this
                    // class's MsgId rather than the list owner's.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Writes fields 1 to 5 in order, each only when nonzero. An element with all fields at 0
        /// becomes a zero-length sub-item.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (isonline != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(isonline, writer);
            }
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            if (head_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_id, writer);
            }
            if (head_frame != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(head_frame, writer);
            }
        }

    }

    [System.Serializable, ProtoContract(Name = @"MsgGetPlayerListOnlineStateResponse")]
    public partial class MsgGetPlayerListOnlineStateResponse : ProtoBuf.Net.Msg
    {

        public MsgGetPlayerListOnlineStateResponse()
        {
            // Set before Read, which needs MsgId only if an unknown top-level field appears.
            MsgId = 1507360641;
        }

        public LuaTable extend = null;

        /// <summary>
        /// Built up by Read and emptied at the start of each field-1 run.
        /// </summary>
        [ProtoMember(1, Name = @"playerlists", DataFormat = DataFormat.Default)]
        public List<PlayerChatOnlineState> playerlists = new List<PlayerChatOnlineState>();


        /// <summary>
        /// Only field 1 is declared, and it is repeated. Each entry is a length-delimited
        /// PlayerChatOnlineState body.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Limits the do-while to the field-1 entries that directly follow this
                            // one.
                            int fieldNumber = reader.FieldNumber;
                            playerlists.Clear();
                            do
                            {
                                // Bounds the reader to one element so the element's own loop ends
                                // at that element's length.
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                PlayerChatOnlineState item2 = new PlayerChatOnlineState();
                                item2.Read(reader);
                                playerlists.Add(item2);
                                ProtoReader.EndSubItem(token2, reader);

                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// One header and length prefix per element, so the output size grows with the number of
        /// entries, and an empty list produces no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if (null != playerlists)
            {
                var list = playerlists;
                foreach (var item in list)
                {
                    // Wire type String here means length-delimited, which is the type every
                    // embedded message uses.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }

    [System.Serializable, ProtoContract(Name = @"MsgFriendGroupListResponse")]
    public partial class MsgFriendGroupListResponse : ProtoBuf.Net.Msg
    {
        public MsgFriendGroupListResponse()
        {
            // Fixed message number, also passed to LuaProtoUtility when unknown fields show up.
            MsgId = 59722760;
        }

        public LuaTable extend = null;

        /// <summary>
        /// Elements are FriendGroupData. Their decoding and encoding are left to that type's own
        /// Read and Write.
        /// </summary>
        [ProtoMember(1, Name = @"grouplist", DataFormat = DataFormat.Default)]
        public List<FriendGroupData> grouplist = new List<FriendGroupData>();



        /// <summary>
        /// Same repeated-field reading as the other list responses, applied to FriendGroupData
        /// elements.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            int fieldNumber = reader.FieldNumber;
                            grouplist.Clear();
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                // Each element is created with its parameterless constructor and
                                // then filled from the bounded sub-item.
                                FriendGroupData item2 = new FriendGroupData();
                                item2.Read(reader);
                                grouplist.Add(item2);
                                ProtoReader.EndSubItem(token2, reader);

                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Writes every group as its own field-1 entry and adds no count or terminator; the
        /// receiver learns the count by reading to the end.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if (null != grouplist)
            {
                var list = grouplist;
                foreach (var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }

    [Serializable, ProtoContract(Name = @"MsgGroupDatasResponse")]
    public partial class MsgGroupDatasResponse : ProtoBuf.Net.Msg
    {

        public MsgGroupDatasResponse()
        {
            // Set in the constructor, like every class here, before any Read.
            MsgId = 3461549602;
        }

        public LuaTable extend = null;

        /// <summary>
        /// op and uid are scalars at fields 1 and 2; the list sits at field 3.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"op", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int op;

        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uid;

        /// <summary>
        /// Filled with FriendStruct elements from consecutive field-3 entries.
        /// </summary>
        [ProtoMember(3, Name = @"groupdatalist", DataFormat = DataFormat.Default)]
        public List<FriendStruct> groupdatalist = new List<FriendStruct>();


        /// <summary>
        /// Scalars and the list may arrive in any order, since the switch handles each header by
        /// its number.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        op = reader.ReadInt32();
                        break;
                    case 2:
                        uid = reader.ReadUInt32();
                        break;
                    // The run of field-3 entries is read in one go; TryReadFieldHeader stops at
                    // the first header with another number, which returns control to the outer
                    // loop.
                    case 3:
                        {
                            int fieldNumber = reader.FieldNumber;
                            // Empties the list before this run is added, so a reused instance does
                            // not keep the previous message's entries.
                            groupdatalist.Clear();
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                FriendStruct item2 = new FriendStruct();
                                item2.Read(reader);
                                groupdatalist.Add(item2);
                                ProtoReader.EndSubItem(token2, reader);

                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Output order is op, then uid, then each list element, which keeps field numbers
        /// ascending.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (op != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(op, writer);
            }
            if (uid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(uid, writer);
            }


            // Each FriendStruct is written between StartSubItem and EndSubItem so its length can
            // go before its bytes.
            if (null != groupdatalist)
            {
                var list = groupdatalist;
                foreach (var item in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }

    [Serializable, ProtoContract(Name = @"MsgRecevieItem")]
    public partial class MsgRecevieItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;

        public MsgRecevieItem()
        {
            // The fixed number used by LuaProtoUtility for this class's unknown fields.
            MsgId = 2727814880;
        }

        /// <summary>
        /// Here the repeated field is number 1 and comes before the scalar fields, unlike
        /// MsgGroupDatasResponse.
        /// </summary>
        [ProtoMember(1, Name = @"gifts", DataFormat = DataFormat.Default)]
        public List<FriendGiftStruct> gifts = new List<FriendGiftStruct>();

        [ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";
        /// <summary>
        /// Decodes the FriendGiftStruct list, the sender id and the name. A header with any other
        /// number goes to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Captures field 1 so the inner loop takes only gift entries.
                            int fieldNumber = reader.FieldNumber;
                            gifts.Clear();
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                // Each gift element is built fresh and decoded by
                                // FriendGiftStruct's own Read within its sub-item.
                                FriendGiftStruct item2 = new FriendGiftStruct();
                                item2.Read(reader);
                                gifts.Add(item2);
                                ProtoReader.EndSubItem(token2, reader);

                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    // playerid and name may come before, between or after the gift entries, and
                    // each is handled when its header appears.
                    case 2:
                        playerid = reader.ReadUInt32();
                        break;
                    case 3:
                        name = reader.ReadString();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Gifts go first as field-1 sub-items, then playerid and name if set, which matches
        /// ascending field numbers.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if (null != gifts)
            {
                var list = gifts;
                foreach (var item in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Same zero test as elsewhere: a playerid of 0 is left out of the output.
            if (playerid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            // An empty name is omitted; any other name is written as a length-delimited UTF-8
            // string under header byte 26 (3<<3|2).
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
        }

    }

    [Serializable, ProtoContract(Name = @"MsgReceiveGift")]
    public partial class MsgReceiveGift : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown fields of this message, kept apart from any other instance's table.
        /// </summary>
        public LuaTable extend = null;

        public MsgReceiveGift()
        {
            // Same field layout as RecevieGift, but its own MsgId, so the two are told apart only
            // by this number.
            MsgId = 2061944474;
        }

        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// Fields 1 to 5 keep the same numbers and types as in RecevieGift, so a body written by
        /// one class decodes with the other.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemid;

        [ProtoMember(5, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int num;

        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        [ProtoMember(4, IsRequired = false, Name = @"context", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string context = "";

        /// <summary>
        /// The local num again shadows the field, so field 5 is stored through this.num.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        name = reader.ReadString();
                        break;
                    case 3:
                        itemid = reader.ReadInt32();
                        break;
                    case 4:
                        context = reader.ReadString();
                        break;
                    case 5:
                        // Assigns the field, not the loop variable that holds the current header.
                        this.num = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Emits fields 1 to 5 in order, skipping zeros and empty strings. With only itemid 2 and
        /// num 1 set, the body is bytes 24, 2, 40, 1.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            if (itemid != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemid, writer);
            }
            if (context != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(context, writer);
            }
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }

    }

    [Serializable, ProtoContract(Name = @"MsgBeAddFriend")]
    public partial class MsgBeAddFriend : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Stays null unless the body carries a field number other than 1 or 2.
        /// </summary>
        public LuaTable extend = null;

        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint playerid;

        /// <summary>
        /// Empty by default, so a message with no name field decodes to an empty string rather than
        /// null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        public MsgBeAddFriend()
        {
            // Fixed number that tells this two-field message apart from the others here.
            MsgId = 2672377360;
        }

        /// <summary>
        /// Reads the sender id and name. Any other field number is handed to LuaProtoUtility.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        // A later name entry in the same body overwrites an earlier one.
                        name = reader.ReadString();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Writes playerid, then name, each only when set. An instance with neither set produces an
        /// empty body.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (playerid != (ulong)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }
            // Compared by string value, so a name of "" is treated as unset and left out.
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
        }

    }
}
