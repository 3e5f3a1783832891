/*
 * Defines equipment-related network messages as protobuf contracts, plus a success-notice message.
 * Each message class encodes itself by hand: Write emits fields through ProtoWriter, and Read
 * decodes them through ProtoReader. During Read, any field number the class does not know is
 * passed to LuaProtoUtility and stored in a per-message Lua table named extend. The Helper classes
 * copy between two instances of the same type in two ways: Copy overwrites every field, while
 * Merge overwrites only the fields the source holds as non-zero or non-null. SuccReplyMsg_register
 * registers MsgSuccInfo with MsgFactory under the same id its constructor sets.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using System.Collections.Generic;
    using XLua;

    /// <summary>
    /// Carries no declared fields: Write emits nothing after the header the caller handles, Read
    /// consumes nothing, and its Copy and Merge helpers are empty as well.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgRequestAddFightNum")]
    [global::System.Serializable]
    public class MsgRequestAddFightNum : Msg
    {
        /// <summary>
        /// Lua table for undeclared fields; the empty Read below never assigns it, so it keeps
        /// whatever value it was last given.
        /// </summary>
        public LuaTable extend;
        public MsgRequestAddFightNum()
        {
            // Every message class sets its own fixed MsgId in the constructor. This value is also
            // passed to LuaProtoUtility whenever undeclared fields are decoded.
            MsgId = 2653638215u;
        }

        public override void Read(ProtoReader reader)
        {

        }
        public override void Write(ProtoWriter writer)
        {

        }
    }

    [ProtoBuf.ProtoContract(Name="MsgRequestStarEquipCompose")]
    [global::System.Serializable]
    public class MsgRequestStarEquipCompose : Msg
    {
        /// <summary>
        /// Reset to null at the start of each Read and created only when an unmatched field number
        /// arrives, so null after a decode means every field was a declared one.
        /// </summary>
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="compose_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int compose_id;
        /// <summary>
        /// Initialised to an empty list so that Read can Add to it and the helpers can Clear it
        /// without a null check.
        /// </summary>
        [ProtoBuf.ProtoMember(2, Name="items", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public List<int> items = new List<int>();
        public MsgRequestStarEquipCompose()
        {
            MsgId = 1478580357u;
        }

        /// <summary>
        /// Reads headers until ReadFieldHeader returns 0, which marks the end of the message. Only
        /// fields present in the input are assigned, and items is not cleared first, so decoding
        /// into a reused instance keeps old scalars for omitted fields and appends to the existing
        /// items.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.compose_id = reader.ReadInt32();
                        break;
                    case 2:
                        // Repeated ints may arrive unpacked, with one Variant header per element,
                        // or packed, as a single String-wire-type block holding all the varints.
                        // For example, items [3,5] unpacked is two field-2 headers; packed it is
                        // one field-2 header, a length, and then the two varints.
                        if(reader.WireType!=WireType.String)
                        {
                            int fieldNumber = reader.FieldNumber;
                            // The first element follows the header already read;
                            // TryReadFieldHeader then consumes further headers only while they
                            // carry this same field number, so consecutive unpacked elements are
                            // gathered in one pass.
                            do {
                                this.items.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // StartSubItem bounds the reader to the block's length prefix,
                            // HasSubValue stays true while bytes remain inside it, and EndSubItem
                            // restores the outer message. The three calls must stay paired in this
                            // order.
                            SubItemToken token_items= ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.items.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token_items, reader);
                        }
                        break;
                    // Unknown field numbers are not skipped. Instead they are decoded into the Lua
                    // table through LuaProtoUtility, which needs LuaManager.Instance.LuaEnv to be
                    // available whenever such a field appears.
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            // Created once per decode; later unknown fields in the same message
                            // are added to this same table.
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        /// <summary>
        /// Fields are written in ascending field-number order, and zero scalars are omitted, so a
        /// reader sees a missing field as 0. Only declared fields are emitted; the contents of
        /// extend are not written.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(compose_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.compose_id, writer);
            }
            if(items != null)
            {
                List<int> list_items = this.items;
                // Elements are written unpacked, with a header per element, so an empty list
                // produces no bytes; the Read above accepts both this form and the packed form.
                foreach(var item in list_items)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
    }

    /// <summary>
    /// Reply to the compose request. It echoes compose_id next to a result code, and both are
    /// decoded by the same header loop with the Lua fallback.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgResponseStarEquipCompose")]
    [global::System.Serializable]
    public class MsgResponseStarEquipCompose : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int result;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="compose_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int compose_id;
        public MsgResponseStarEquipCompose()
        {
            MsgId = 1836292373u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared so that extend reflects only the unknown fields of this decode.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.compose_id = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // A zero result is not sent, so on the receiving side "field absent" and "result 0"
            // cannot be told apart.
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if(compose_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.compose_id, writer);
            }
        }
    }

    /// <summary>
    /// Request carrying a single uid. It uses the same decode loop and skips writing the field when
    /// uid is zero.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgRequestStarEquipSell")]
    [global::System.Serializable]
    public class MsgRequestStarEquipSell : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int uid;
        public MsgRequestStarEquipSell()
        {
            MsgId = 3637396185u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared before the loop so that extend reflects only this decode.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.uid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // A zero uid writes no bytes at all, so the encoded body of a default instance is
            // empty.
            if(uid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.uid, writer);
            }
        }
    }

    /// <summary>
    /// Reply to the sell request, with a result code and the uid, as fields 1 and 2.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgResponseStarEquipSell")]
    [global::System.Serializable]
    public class MsgResponseStarEquipSell : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int result;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int uid;
        public MsgResponseStarEquipSell()
        {
            MsgId = 612810109u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared before the loop so that extend reflects only this decode.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.uid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // Each field is written only when non-zero, so either one or both may be missing on
            // the wire.
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if(uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.uid, writer);
            }
        }
    }

    /// <summary>
    /// Request with three int fields: player_id, uid and cid, as field numbers 1 to 3.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgRequestStarEquipPreview")]
    [global::System.Serializable]
    public class MsgRequestStarEquipPreview : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int uid;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="cid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int cid;
        public MsgRequestStarEquipPreview()
        {
            MsgId = 1340629923u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared before the loop so that extend reflects only this decode.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.uid = reader.ReadInt32();
                        break;
                    case 3:
                        this.cid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            // The three scalars are each written only when non-zero, in field order 1, 2, 3.
            if(player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.player_id, writer);
            }
            if(uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.uid, writer);
            }
            if(cid != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.cid, writer);
            }
        }
    }

    /// <summary>
    /// Reply with a result code, cid, and an optional nested StarEquip in field 3.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgResponseStarEquipPreview")]
    [global::System.Serializable]
    public class MsgResponseStarEquipPreview : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int result;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="cid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int cid;
        /// <summary>
        /// Nested message whose default is null; Write omits it when null, and Read creates it on
        /// demand.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(StarEquip))]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="equip", DataFormat=ProtoBuf.DataFormat.Default)]
        public StarEquip equip;
        public MsgResponseStarEquipPreview()
        {
            MsgId = 2059051571u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.cid = reader.ReadInt32();
                        break;
                    case 3:
                        // The nested message is length-delimited: StartSubItem bounds the reader,
                        // and StarEquip.Read fills the object until that bound. An existing equip
                        // is reused rather than replaced, so its fields that are absent from the
                        // input keep their previous values.
                        SubItemToken token_equip= ProtoReader.StartSubItem(reader);
                        if(this.equip == null)
                            this.equip = new StarEquip();
                        this.equip.Read(reader);
                        ProtoReader.EndSubItem(token_equip, reader);
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer)
        {
            if(result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if(cid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.cid, writer);
            }
            // A null equip writes nothing. Otherwise the String-wire-type header is followed by
            // StartSubItem and EndSubItem, which put the length prefix around whatever
            // StarEquip.Write emits.
            if(equip != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token_equip = ProtoWriter.StartSubItem(equip, writer);
                this.equip.Write(writer);
                ProtoWriter.EndSubItem(token_equip, writer);
            }
        }
    }

    /// <summary>
    /// Copy assigns every field, zeros included; Merge assigns only the non-zero source fields. For
    /// example, with dest uid=7,cid=2,pos=1 and src uid=0,cid=5,pos=0, Merge leaves dest at 7,5,1,
    /// while Copy gives 0,5,0.
    /// </summary>
    public class MsgRequestLoadEquipHelper
    {
        public static void Copy(MsgRequestLoadEquip dest, MsgRequestLoadEquip src)
        {
            dest.uid = src.uid;
            dest.cid = src.cid;
            dest.pos = src.pos;
        }
        public static void Merge(MsgRequestLoadEquip dest, MsgRequestLoadEquip src)
        {
            if(src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.pos != 0)
            {
                dest.pos = src.pos;
            }
        }
    }

    /// <summary>
    /// The same Copy and Merge pattern over result, cid and pos. Through Merge, a zero result in
    /// the source cannot reset a non-zero result in dest.
    /// </summary>
    public class MsgResponseLoadEquipHelper
    {
        public static void Copy(MsgResponseLoadEquip dest, MsgResponseLoadEquip src)
        {
            dest.result = src.result;
            dest.cid = src.cid;
            dest.pos = src.pos;
        }
        public static void Merge(MsgResponseLoadEquip dest, MsgResponseLoadEquip src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.pos != 0)
            {
                dest.pos = src.pos;
            }
        }
    }

    /// <summary>
    /// Copy overwrites cid and pos; Merge takes each of them only when the source value is
    /// non-zero.
    /// </summary>
    public class MsgRequestUnLoadEquipHelper
    {
        public static void Copy(MsgRequestUnLoadEquip dest, MsgRequestUnLoadEquip src)
        {
            dest.cid = src.cid;
            dest.pos = src.pos;
        }
        public static void Merge(MsgRequestUnLoadEquip dest, MsgRequestUnLoadEquip src)
        {
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.pos != 0)
            {
                dest.pos = src.pos;
            }
        }
    }

    /// <summary>
    /// Copy assigns result, cid and pos as they are; Merge skips any of them that is zero in the
    /// source.
    /// </summary>
    public class MsgResponseUnLoadEquipHelper
    {
        public static void Copy(MsgResponseUnLoadEquip dest, MsgResponseUnLoadEquip src)
        {
            dest.result = src.result;
            dest.cid = src.cid;
            dest.pos = src.pos;
        }
        public static void Merge(MsgResponseUnLoadEquip dest, MsgResponseUnLoadEquip src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.pos != 0)
            {
                dest.pos = src.pos;
            }
        }
    }

    public class MsgRequestStrengthHelper
    {
        /// <summary>
        /// Scalars are assigned directly. The list is cleared and refilled element by element, so
        /// dest keeps its own list object instead of sharing src's, and both lists must be
        /// non-null.
        /// </summary>
        public static void Copy(MsgRequestStrength dest, MsgRequestStrength src)
        {
            dest.cid = src.cid;
            dest.pos = src.pos;
            dest.is_double = src.is_double;
            dest.items.Clear();
            List<int> tmp_items = src.items;
            foreach(var item in tmp_items)
            {
                dest.items.Add(item);
            }
        }
        /// <summary>
        /// Scalar fields follow the non-zero rule, but items does not: dest's list is always
        /// replaced by src's contents. For example, dest items [1,2] merged with src items []
        /// leaves dest empty.
        /// </summary>
        public static void Merge(MsgRequestStrength dest, MsgRequestStrength src)
        {
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.pos != 0)
            {
                dest.pos = src.pos;
            }
            if(src.is_double != 0)
            {
                dest.is_double = src.is_double;
            }
            dest.items.Clear();
            List<int> tmp_items = src.items;
            foreach(var item in tmp_items)
            {
                dest.items.Add(item);
            }
        }
    }

    /// <summary>
    /// The message has only a result code, so Copy assigns it and Merge assigns it only when
    /// non-zero.
    /// </summary>
    public class MsgResponseStrengthHelper
    {
        public static void Copy(MsgResponseStrength dest, MsgResponseStrength src)
        {
            dest.result = src.result;
        }
        public static void Merge(MsgResponseStrength dest, MsgResponseStrength src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Copy sets cid and is_fight; Merge cannot turn a non-zero is_fight in dest back to zero.
    /// </summary>
    public class MsgRequestFightCtrlHelper
    {
        public static void Copy(MsgRequestFightCtrl dest, MsgRequestFightCtrl src)
        {
            dest.cid = src.cid;
            dest.is_fight = src.is_fight;
        }
        public static void Merge(MsgRequestFightCtrl dest, MsgRequestFightCtrl src)
        {
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.is_fight != 0)
            {
                dest.is_fight = src.is_fight;
            }
        }
    }

    /// <summary>
    /// Copy assigns all three fields; Merge takes each one only when the source value is non-zero.
    /// </summary>
    public class MsgResponseFightCtrlHelper
    {
        public static void Copy(MsgResponseFightCtrl dest, MsgResponseFightCtrl src)
        {
            dest.result = src.result;
            dest.cid = src.cid;
            dest.is_fight = src.is_fight;
        }
        public static void Merge(MsgResponseFightCtrl dest, MsgResponseFightCtrl src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            if(src.is_fight != 0)
            {
                dest.is_fight = src.is_fight;
            }
        }
    }

    /// <summary>
    /// Both methods are empty because the message declares no fields to transfer.
    /// </summary>
    public class MsgRequestAddFightNumHelper
    {
        public static void Copy(MsgRequestAddFightNum dest, MsgRequestAddFightNum src)
        {
        }
        public static void Merge(MsgRequestAddFightNum dest, MsgRequestAddFightNum src)
        {
        }
    }

    /// <summary>
    /// compose_id follows the usual rule: always copied, and merged only when non-zero. items is
    /// cleared and refilled in both Copy and Merge, so merging with an empty source list empties
    /// dest.
    /// </summary>
    public class MsgRequestStarEquipComposeHelper
    {
        public static void Copy(MsgRequestStarEquipCompose dest, MsgRequestStarEquipCompose src)
        {
            dest.compose_id = src.compose_id;
            dest.items.Clear();
            List<int> tmp_items = src.items;
            foreach(var item in tmp_items)
            {
                dest.items.Add(item);
            }
        }
        public static void Merge(MsgRequestStarEquipCompose dest, MsgRequestStarEquipCompose src)
        {
            if(src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
            dest.items.Clear();
            List<int> tmp_items = src.items;
            foreach(var item in tmp_items)
            {
                dest.items.Add(item);
            }
        }
    }

    /// <summary>
    /// Copy assigns result and compose_id; Merge takes each only when the source value is non-zero.
    /// </summary>
    public class MsgResponseStarEquipComposeHelper
    {
        public static void Copy(MsgResponseStarEquipCompose dest, MsgResponseStarEquipCompose src)
        {
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }
        public static void Merge(MsgResponseStarEquipCompose dest, MsgResponseStarEquipCompose src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
        }
    }

    /// <summary>
    /// uid is the only field, so Merge with uid 0 leaves dest unchanged.
    /// </summary>
    public class MsgRequestStarEquipSellHelper
    {
        public static void Copy(MsgRequestStarEquipSell dest, MsgRequestStarEquipSell src)
        {
            dest.uid = src.uid;
        }
        public static void Merge(MsgRequestStarEquipSell dest, MsgRequestStarEquipSell src)
        {
            if(src.uid != 0)
            {
                dest.uid = src.uid;
            }
        }
    }

    /// <summary>
    /// Copy overwrites result and uid; Merge takes each of them only when non-zero in the source.
    /// </summary>
    public class MsgResponseStarEquipSellHelper
    {
        public static void Copy(MsgResponseStarEquipSell dest, MsgResponseStarEquipSell src)
        {
            dest.result = src.result;
            dest.uid = src.uid;
        }
        public static void Merge(MsgResponseStarEquipSell dest, MsgResponseStarEquipSell src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.uid != 0)
            {
                dest.uid = src.uid;
            }
        }
    }

    /// <summary>
    /// Copy assigns player_id, uid and cid; Merge skips whichever of them is zero in the source.
    /// </summary>
    public class MsgRequestStarEquipPreviewHelper
    {
        public static void Copy(MsgRequestStarEquipPreview dest, MsgRequestStarEquipPreview src)
        {
            dest.player_id = src.player_id;
            dest.uid = src.uid;
            dest.cid = src.cid;
        }
        public static void Merge(MsgRequestStarEquipPreview dest, MsgRequestStarEquipPreview src)
        {
            if(src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
            if(src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
        }
    }

    public class MsgResponseStarEquipPreviewHelper
    {
        /// <summary>
        /// A null src.equip makes dest.equip null too. Otherwise dest reuses or creates its own
        /// StarEquip and StarEquipHelper.Copy fills it, so dest never ends up holding src's equip
        /// object.
        /// </summary>
        public static void Copy(MsgResponseStarEquipPreview dest, MsgResponseStarEquipPreview src)
        {
            dest.result = src.result;
            dest.cid = src.cid;
            if(src.equip == null)
            {
                dest.equip = null;
            }
            else
            {
                if(dest.equip == null)
                    dest.equip = new StarEquip();
                StarEquipHelper.Copy(dest.equip, src.equip);
            }
        }
        public static void Merge(MsgResponseStarEquipPreview dest, MsgResponseStarEquipPreview src)
        {
            if(src.result != 0)
            {
                dest.result = src.result;
            }
            if(src.cid != 0)
            {
                dest.cid = src.cid;
            }
            // A null src.equip leaves dest.equip untouched. Otherwise the merge recurses field by
            // field into dest's own StarEquip, creating it first if it is missing.
            if(src.equip != null)
            {
                if(dest.equip == null)
                    dest.equip = new StarEquip();
                StarEquipHelper.Merge(dest.equip, src.equip);
            }
        }
    }

    /// <summary>
    /// Copy sets attr_id and attr_value; Merge takes each only when non-zero, so a zero attr_value
    /// in the source does not overwrite dest.
    /// </summary>
    public class StarEquipAttrHelper
    {
        public static void Copy(StarEquipAttr dest, StarEquipAttr src)
        {
            dest.attr_id = src.attr_id;
            dest.attr_value = src.attr_value;
        }
        public static void Merge(StarEquipAttr dest, StarEquipAttr src)
        {
            if(src.attr_id != 0)
            {
                dest.attr_id = src.attr_id;
            }
            if(src.attr_value != 0)
            {
                dest.attr_value = src.attr_value;
            }
        }
    }

    /// <summary>
    /// Scalars follow the usual Copy and Merge rules. extendattr is a SyncMap handled by
    /// SyncMapHelper: Copy nulls it when the source's is null, and otherwise fills dest's own map,
    /// creating it if needed.
    /// </summary>
    public class StarEquipHelper
    {
        public static void Copy(StarEquip dest, StarEquip src)
        {
            dest.uid = src.uid;
            dest.cid = src.cid;
            if(src.extendattr == null)
            {
                dest.extendattr = null;
            }
            else
            {
                if(dest.extendattr == null)
                    dest.extendattr = new SyncMap();
                SyncMapHelper.Copy(dest.extendattr, src.extendattr);
            }
            dest.exp = src.exp;
            dest.lv = src.lv;
            dest.type = src.type;
        }
        /// <summary>
        /// Merge never nulls extendattr; a null source map simply skips the SyncMapHelper.Merge
        /// call.
        /// </summary>
        public static void Merge(StarEquip dest, StarEquip src)
        {
            if(src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if(src.cid != 0u)
            {
                dest.cid = src.cid;
            }
            if(src.extendattr != null)
            {
                if(dest.extendattr == null)
                    dest.extendattr = new SyncMap();
                SyncMapHelper.Merge(dest.extendattr, src.extendattr);
            }
            if(src.exp != 0)
            {
                dest.exp = src.exp;
            }
            if(src.lv != 0)
            {
                dest.lv = src.lv;
            }
            if(src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }

    /// <summary>
    /// equips is a SyncMap handled like extendattr in StarEquipHelper. cid, is_fight and score are
    /// copied as they are, or merged only when non-zero.
    /// </summary>
    public class StarDataHelper
    {
        public static void Copy(StarData dest, StarData src)
        {
            dest.cid = src.cid;
            dest.is_fight = src.is_fight;
            if(src.equips == null)
            {
                dest.equips = null;
            }
            else
            {
                if(dest.equips == null)
                    dest.equips = new SyncMap();
                SyncMapHelper.Copy(dest.equips, src.equips);
            }
            dest.score = src.score;
        }
        public static void Merge(StarData dest, StarData src)
        {
            if(src.cid != 0u)
            {
                dest.cid = src.cid;
            }
            if(src.is_fight != 0u)
            {
                dest.is_fight = src.is_fight;
            }
            // Creating dest.equips before the merge lets a source map populate a dest that had
            // none.
            if(src.equips != null)
            {
                if(dest.equips == null)
                    dest.equips = new SyncMap();
                SyncMapHelper.Merge(dest.equips, src.equips);
            }
            if(src.score != 0u)
            {
                dest.score = src.score;
            }
        }
    }

    /// <summary>
    /// Two SyncMaps, bags and equipbags, are each copied or merged through SyncMapHelper. The three
    /// counters follow the non-zero Merge rule, so only Copy can reset one of them to 0 in dest.
    /// </summary>
    public class StarEquipDataHelper
    {
        public static void Copy(StarEquipData dest, StarEquipData src)
        {
            // Copy mirrors null: a null source map makes dest's map null, rather than leaving it
            // or emptying it.
            if(src.bags == null)
            {
                dest.bags = null;
            }
            else
            {
                if(dest.bags == null)
                    dest.bags = new SyncMap();
                SyncMapHelper.Copy(dest.bags, src.bags);
            }
            if(src.equipbags == null)
            {
                dest.equipbags = null;
            }
            else
            {
                if(dest.equipbags == null)
                    dest.equipbags = new SyncMap();
                SyncMapHelper.Copy(dest.equipbags, src.equipbags);
            }
            dest.fight_num = src.fight_num;
            dest.id_generator = src.id_generator;
            dest.bag_num_limit = src.bag_num_limit;
        }
        public static void Merge(StarEquipData dest, StarEquipData src)
        {
            // Merge only adds: a null source map leaves dest's map as it is.
            if(src.bags != null)
            {
                if(dest.bags == null)
                    dest.bags = new SyncMap();
                SyncMapHelper.Merge(dest.bags, src.bags);
            }
            if(src.equipbags != null)
            {
                if(dest.equipbags == null)
                    dest.equipbags = new SyncMap();
                SyncMapHelper.Merge(dest.equipbags, src.equipbags);
            }
            if(src.fight_num != 0)
            {
                dest.fight_num = src.fight_num;
            }
            if(src.id_generator != 0)
            {
                dest.id_generator = src.id_generator;
            }
            if(src.bag_num_limit != 0)
            {
                dest.bag_num_limit = src.bag_num_limit;
            }
        }
    }

    /// <summary>
    /// Registers MsgSuccInfo with MsgFactory under the same number its constructor stores in MsgId;
    /// if one number changes and the other does not, the two will disagree.
    /// </summary>
    public class SuccReplyMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgSuccInfo>(1166310539u);
        }
    }

    /// <summary>
    /// Success notice with a numeric code and five optional string parameters, as fields 1 to 6.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgSuccInfo")]
    [global::System.Serializable]
    public class MsgSuccInfo : Msg
    {
        public LuaTable extend;
        [System.ComponentModel.DefaultValue(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="succ_code", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int succ_code;
        /// <summary>
        /// The string fields start as "", so a freshly built instance writes nothing, because Write
        /// treats "" as absent.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="param1", DataFormat=ProtoBuf.DataFormat.Default)]
        public string param1 = "";
        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="param2", DataFormat=ProtoBuf.DataFormat.Default)]
        public string param2 = "";
        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="param3", DataFormat=ProtoBuf.DataFormat.Default)]
        public string param3 = "";
        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="param4", DataFormat=ProtoBuf.DataFormat.Default)]
        public string param4 = "";
        [System.ComponentModel.DefaultValue("")]
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="param5", DataFormat=ProtoBuf.DataFormat.Default)]
        public string param5 = "";
        public MsgSuccInfo()
        {
            MsgId = 1166310539u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared before the loop so that extend reflects only this decode.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader())>0)
            {
                switch (field)
                {
                    case 1:
                        this.succ_code = reader.ReadInt32();
                        break;
                    case 2:
                        // Strings are assigned only when present, so parameters omitted from the
                        // input keep their previous values in a reused instance.
                        this.param1 = reader.ReadString();
                        break;
                    case 3:
                        this.param2 = reader.ReadString();
                        break;
                    case 4:
                        this.param3 = reader.ReadString();
                        break;
                    case 5:
                        this.param4 = reader.ReadString();
                        break;
                    case 6:
                        this.param5 = reader.ReadString();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// succ_code is skipped when zero, and each parameter is skipped when equal to "". Present
        /// fields are written in field order, with the strings length-delimited under the String
        /// wire type.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(succ_code != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.succ_code, writer);
            }
            if(param1 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(param1, writer);
            }
            if(param2 != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(param2, writer);
            }
            if(param3 != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(param3, writer);
            }
            if(param4 != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(param4, writer);
            }
            if(param5 != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(param5, writer);
            }
        }
    }

}
