/*
 * Defines the rest feature's wire messages and static helpers that copy or merge values between
 * two instances of the same type. Each message class sets its MsgId in its constructor, and
 * RestMsg_register.Register passes the same seventeen type and id pairs to MsgFactory, so the two
 * places must change together. Read walks protobuf field headers: known field numbers go into
 * typed members, and any other number goes through LuaProtoUtility into the Lua table held in
 * extend. Write emits only the typed members that are nonzero. The Copy helpers overwrite every
 * field and deep-copy nested objects and lists, while the Merge helpers overwrite only where the
 * source holds a nonzero or non-null value.
 */
using System;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
namespace game_common.net_msg{
    #region api
    #region MsgExtractResponse
    /// <summary>
    /// Field-level copy and merge for MsgExtractResponse. It delegates its nested grid to
    /// RefineryGridHelper, so the rules for that type decide how the nested values move.
    /// </summary>
    public class MsgExtractResponseHelper
    {
        /// <summary>
        /// Makes dest match src exactly, including zero values. The grid is copied value by value
        /// into a RefineryGrid that dest owns, so dest does not take over src's grid reference.
        /// </summary>
        public static void Copy(MsgExtractResponse dest, MsgExtractResponse src)
        {
            dest.result = src.result;
            dest.item_id = src.item_id;
            // A null source grid also nulls dest.grid, so after Copy a null grid in src leaves
            // none in dest.
            if (src.grid == null)
            {
                dest.grid = null;
            }
            else
            {
                // An existing dest.grid is reused and overwritten rather than replaced, so other
                // references to that object see the new values.
                if (dest.grid == null)dest.grid = new RefineryGrid();
                RefineryGridHelper.Copy(dest.grid, src.grid);
            }

        }
        /// <summary>
        /// Treats zero in src as "not set". For example, dest.result = 3 with src.result = 0 and
        /// src.item_id = 7 yields result 3 and item_id 7. Because of this, Merge can never reset a
        /// field to zero; only Copy can.
        /// </summary>
        public static void Merge(MsgExtractResponse dest, MsgExtractResponse src)
        {
            if(src.result != 0){
                dest.result = src.result;
            }
            if(src.item_id != 0){
                dest.item_id = src.item_id;
            }
            // Unlike Copy, a null source grid leaves dest.grid as it was. A present grid is merged
            // field by field, so a source grid holding only state changes only dest.grid.state.
            if (src.grid != null)
            {
                if (dest.grid == null)dest.grid = new RefineryGrid();
                RefineryGridHelper.Merge(dest.grid, src.grid);
            }

        }
    }
    #endregion


    #region MsgExtractAllRequest
    /// <summary>
    /// The helper bodies touch no members, so both calls leave dest exactly as it was.
    /// </summary>
    public class MsgExtractAllRequestHelper
    {
        public static void Copy(MsgExtractAllRequest dest, MsgExtractAllRequest src)
        {
        }
        public static void Merge(MsgExtractAllRequest dest, MsgExtractAllRequest src)
        {
        }
    }
    #endregion


    #region MsgExtractAllResponse
    /// <summary>
    /// Copy and merge for MsgExtractAllResponse, whose changegrid list holds MsgRefineryList
    /// entries copied through MsgRefineryListHelper.
    /// </summary>
    public class MsgExtractAllResponseHelper
    {
        /// <summary>
        /// Overwrites result and rebuilds changegrid from src, so dest ends with the same number
        /// and order of entries as src.
        /// </summary>
        public static void Copy(MsgExtractAllResponse dest, MsgExtractAllResponse src)
        {
            dest.result = src.result;
            // The list is cleared first so dest ends with exactly src's entries. Without this, the
            // copies would be appended after dest's earlier entries.
            dest.changegrid.Clear();
            foreach (var item in src.changegrid)
            {
                // Each entry is a fresh object filled by MsgRefineryListHelper.Copy, which in turn
                // makes fresh grids, so later edits to dest's entries do not reach src's.
                MsgRefineryList dest_s = new MsgRefineryList();
                MsgRefineryListHelper.Copy(dest_s, item);
                dest.changegrid.Add(dest_s);
            }

        }
        /// <summary>
        /// result follows the merge rule, but changegrid is replaced wholesale with deep copies
        /// exactly as in Copy, not combined entry by entry. An empty src.changegrid therefore
        /// empties dest.changegrid.
        /// </summary>
        public static void Merge(MsgExtractAllResponse dest, MsgExtractAllResponse src)
        {
            if(src.result != 0){
                dest.result = src.result;
            }
            dest.changegrid.Clear();
            foreach (var item in src.changegrid)
            {
                MsgRefineryList dest_s = new MsgRefineryList();
                MsgRefineryListHelper.Copy(dest_s, item);
                dest.changegrid.Add(dest_s);
            }

        }
    }
    #endregion


    #region RefineryGrid
    /// <summary>
    /// Copy and merge for the three scalar fields of RefineryGrid. These are the leaf operations
    /// that every grid list in this document is built from.
    /// </summary>
    public class RefineryGridHelper
    {
        /// <summary>
        /// Overwrites all three fields, zeros included, so dest becomes a value-for-value twin of
        /// src.
        /// </summary>
        public static void Copy(RefineryGrid dest, RefineryGrid src)
        {
            dest.index = src.index;            
            dest.state = src.state;            
            dest.time = src.time;
        }
        /// <summary>
        /// Each field is taken from src only when it is nonzero. For example, dest {index 2, state
        /// 1, time 500} merged with src {index 0, state 3, time 0} gives {index 2, state 3, time
        /// 500}. An index of zero can therefore never be merged in.
        /// </summary>
        public static void Merge(RefineryGrid dest, RefineryGrid src)
        {
            if(src.index != 0){
                dest.index = src.index;
            }
            if(src.state != 0){
                dest.state = src.state;
            }
            if(src.time != 0){
                dest.time = src.time;
            }
        }
    }
    #endregion


    #region RefineryItem
    /// <summary>
    /// Copy and merge for RefineryItem's bag_index and num.
    /// </summary>
    public class RefineryItemHelper
    {
        public static void Copy(RefineryItem dest, RefineryItem src)
        {
            dest.bag_index = src.bag_index;            
            dest.num = src.num;
        }
        /// <summary>
        /// A zero bag_index or num in src keeps dest's value. For example, dest {bag_index 4, num
        /// 10} merged with src {bag_index 0, num 2} becomes {4, 2}.
        /// </summary>
        public static void Merge(RefineryItem dest, RefineryItem src)
        {
            if(src.bag_index != 0){
                dest.bag_index = src.bag_index;
            }
            if(src.num != 0){
                dest.num = src.num;
            }
        }
    }
    #endregion


    #region MsgRefineryList
    /// <summary>
    /// Copy and merge for MsgRefineryList, an item_id paired with a list of RefineryGrid values.
    /// </summary>
    public class MsgRefineryListHelper
    {
        /// <summary>
        /// Overwrites item_id and rebuilds grid_list as fresh RefineryGrid copies in src's order.
        /// The Clear call prevents dest's old grids from staying in front of the new ones.
        /// </summary>
        public static void Copy(MsgRefineryList dest, MsgRefineryList src)
        {
            dest.item_id = src.item_id;
            dest.grid_list.Clear();
            foreach (var item in src.grid_list)
            {
                RefineryGrid dest_s = new RefineryGrid();
                RefineryGridHelper.Copy(dest_s, item);
                dest.grid_list.Add(dest_s);
            }

        }
        /// <summary>
        /// Only item_id obeys the nonzero rule. grid_list is replaced, not merged, so a src holding
        /// two grids leaves dest with exactly those two, whatever dest held before.
        /// </summary>
        public static void Merge(MsgRefineryList dest, MsgRefineryList src)
        {
            if(src.item_id != 0){
                dest.item_id = src.item_id;
            }
            dest.grid_list.Clear();
            foreach (var item in src.grid_list)
            {
                RefineryGrid dest_s = new RefineryGrid();
                RefineryGridHelper.Copy(dest_s, item);
                dest.grid_list.Add(dest_s);
            }

        }
    }
    #endregion


    #region RefineryList
    /// <summary>
    /// Copy and merge for RefineryList's listinfo collection of RefineryGrid values.
    /// </summary>
    public class RefineryListHelper
    {
        /// <summary>
        /// Rebuilds listinfo as new RefineryGrid objects, so dest and src hold no grid instance in
        /// common after the call.
        /// </summary>
        public static void Copy(RefineryList dest, RefineryList src)
        {
            dest.listinfo.Clear();
            foreach (var item in src.listinfo)
            {
                RefineryGrid dest_s = new RefineryGrid();
                RefineryGridHelper.Copy(dest_s, item);
                dest.listinfo.Add(dest_s);
            }

        }
        /// <summary>
        /// Merge behaves the same as Copy here. listinfo is cleared and refilled from src, so an
        /// empty source list empties dest's list rather than leaving it alone.
        /// </summary>
        public static void Merge(RefineryList dest, RefineryList src)
        {
            dest.listinfo.Clear();
            foreach (var item in src.listinfo)
            {
                RefineryGrid dest_s = new RefineryGrid();
                RefineryGridHelper.Copy(dest_s, item);
                dest.listinfo.Add(dest_s);
            }

        }
    }
    #endregion


    #region RefineryInfo
    /// <summary>
    /// Copy and merge for RefineryInfo, which wraps a single SyncMap handled by SyncMapHelper.
    /// </summary>
    public class RefineryInfoHelper
    {
        /// <summary>
        /// A null source map nulls dest.refinery. Otherwise dest keeps or creates its own SyncMap
        /// and SyncMapHelper.Copy fills it.
        /// </summary>
        public static void Copy(RefineryInfo dest, RefineryInfo src)
        {
            if (src.refinery == null)
            {
                dest.refinery = null;
            }
            else
            {
                if (dest.refinery == null)dest.refinery = new SyncMap();
                SyncMapHelper.Copy(dest.refinery, src.refinery);
            }

        }
        /// <summary>
        /// A null source map leaves dest.refinery untouched. A present one is merged by
        /// SyncMapHelper.Merge into dest's map, which is created first if it is missing.
        /// </summary>
        public static void Merge(RefineryInfo dest, RefineryInfo src)
        {
            if (src.refinery != null)
            {
                if (dest.refinery == null)dest.refinery = new SyncMap();
                SyncMapHelper.Merge(dest.refinery, src.refinery);
            }

        }
    }
    #endregion

    #endregion


    #region register
    /// <summary>
    /// Connects the message classes below to MsgFactory by their numeric ids.
    /// </summary>
    public class RestMsg_register
    {
        /// <summary>
        /// Each id passed here is the same value the class's constructor writes to MsgId. If a
        /// constructor's id is changed without changing the matching line here, the two will
        /// disagree.
        /// </summary>
        public static void Register()
        {
            // Seventeen registrations follow, one for each message class in this file, in the same
            // order as the class definitions.
            MsgFactory.RegCreator<MsgRequestRestTransfer>(152768154u);
            MsgFactory.RegCreator<MsgResponseRestTransfer>(4167882433u);
            MsgFactory.RegCreator<MsgRequestStartRest>(2361126143u);
            MsgFactory.RegCreator<MsgResponseStartRest>(1187797551u);
            MsgFactory.RegCreator<MsgRequestEndRest>(486991071u);
            MsgFactory.RegCreator<MsgAskStartDoubleResult>(2505844001u);
            MsgFactory.RegCreator<MsgNoticeAskStartDoubleResult>(1661016393u);
            MsgFactory.RegCreator<MsgAgreeStartDoubleRest>(200827743u);
            MsgFactory.RegCreator<MsgNoticeNotAgreeStartDoubleRest>(2569259321u);
            MsgFactory.RegCreator<MsgNoticeStartDoubleResult>(2854416037u);
            MsgFactory.RegCreator<MsgEndDoubleRest>(676099423u);
            MsgFactory.RegCreator<MsgRequestRestAnswerInfo>(1006201423u);
            MsgFactory.RegCreator<MsgResponseRestAnswerInfo>(3938338113u);
            MsgFactory.RegCreator<MsgRestAnswerQuestion>(2601683882u);
            MsgFactory.RegCreator<MsgNoticeFirstRestAnswerResult>(3065403720u);
            MsgFactory.RegCreator<MsgNoticeRestAnswerResult>(1712611079u);
            MsgFactory.RegCreator<MsgNoticeRestAnswerResultFinial>(1822115100u);
        }
    }
    #endregion


    #region MsgRequestRestTransfer
    /// <summary>
    /// A message with no payload fields. Read and Write have empty bodies, so Write adds no bytes
    /// and the message is told apart only by its MsgId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRequestRestTransfer")]
    [Serializable]
    public class MsgRequestRestTransfer : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Holds fields that have no typed member. In this class nothing assigns it, so it stays
        /// null.
        /// </summary>
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Fixes the id that this type is registered under in RestMsg_register.
        /// </summary>
        public MsgRequestRestTransfer() {
            MsgId = 152768154u;
        }

        /// <summary>
        /// Reads nothing from the reader and does not reset extend.
        /// </summary>
        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgResponseRestTransfer
    /// <summary>
    /// Payload-free message. It is identified only by MsgId, and its Read and Write do nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgResponseRestTransfer")]
    [Serializable]
    public class MsgResponseRestTransfer : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Must match the MsgResponseRestTransfer entry in Register.
        /// </summary>
        public MsgResponseRestTransfer() {
            MsgId = 4167882433u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgRequestStartRest
    /// <summary>
    /// Payload-free message. Its empty Read and Write mean any bytes after the header are neither
    /// consumed nor stored here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRequestStartRest")]
    [Serializable]
    public class MsgRequestStartRest : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Id shared with the MsgRequestStartRest registration.
        /// </summary>
        public MsgRequestStartRest() {
            MsgId = 2361126143u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgResponseStartRest
    /// <summary>
    /// Message with a single unsigned field, exp. Fields it does not declare are kept in extend as
    /// a Lua table.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgResponseStartRest")]
    [Serializable]
    public class MsgResponseStartRest : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Null until Read meets a field number other than 1. It is created at most once for each
        /// Read.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1, written as a plain varint. DefaultValueAttribute records 0 as the default,
        /// which is also the value Write skips.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint exp;

        public MsgResponseStartRest() {
            MsgId = 1187797551u;
        }

        /// <summary>
        /// Decodes fields until ReadFieldHeader returns a number that is not positive, which
        /// protobuf-net does at the end of the message. Typed members are not reset first, so a
        /// reused instance keeps its old exp when the new bytes omit field 1.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            // extend is cleared so that a reused instance does not carry unknown fields from an
            // earlier decode.
            extend = null;
            int i;
            // Fields can arrive in any order and can repeat. A repeated field 1 leaves the last
            // value read in exp.
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        exp = reader.ReadUInt32();
                        break;
                    // Any field other than 1 is passed to Lua. The loop relies on that call moving
                    // the reader past the field before the next header is read.
                    default: {
                            // The Lua environment is looked up only when an unknown field appears,
                            // so messages with only known fields decode without touching Lua.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            // The table is created lazily with this message's MsgId, so a message
                            // with several unknown fields shares one table.
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            // The field number i and MsgId go with the reader, so LuaProtoUtility
                            // can tell which field of which message it is storing.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// Emits only the typed field. Anything held in extend takes no part in Write.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            // A zero exp is left out entirely. On decode, a fresh instance then keeps exp at 0, so
            // the value still comes through.
            if ((this.exp != 0u)) {
                // Field 1 with Variant wire type gives the tag byte 0x08, followed by the value as
                // a varint. For example, exp = 300 becomes the bytes AC 02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.exp, writer);
            }
        }
    }
    #endregion


    #region MsgRequestEndRest
    /// <summary>
    /// Payload-free message. Both Read and Write are empty, and extend is never filled.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRequestEndRest")]
    [Serializable]
    public class MsgRequestEndRest : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Id shared with the MsgRequestEndRest registration.
        /// </summary>
        public MsgRequestEndRest() {
            MsgId = 486991071u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgAskStartDoubleResult
    /// <summary>
    /// Payload-free message identified only by MsgId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgAskStartDoubleResult")]
    [Serializable]
    public class MsgAskStartDoubleResult : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Must match the MsgAskStartDoubleResult entry in Register.
        /// </summary>
        public MsgAskStartDoubleResult() {
            MsgId = 2505844001u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgNoticeAskStartDoubleResult
    /// <summary>
    /// Payload-free message. Its empty Read leaves extend null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeAskStartDoubleResult")]
    [Serializable]
    public class MsgNoticeAskStartDoubleResult : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Id shared with the MsgNoticeAskStartDoubleResult registration.
        /// </summary>
        public MsgNoticeAskStartDoubleResult() {
            MsgId = 1661016393u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgAgreeStartDoubleRest
    /// <summary>
    /// Message with one signed field, is_agree. It is decoded and encoded the same way as
    /// MsgResponseStartRest.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgAgreeStartDoubleRest")]
    [Serializable]
    public class MsgAgreeStartDoubleRest : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1, a TwosComplement varint. Under the protobuf encoding for int32, a negative
        /// value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "is_agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_agree;

        public MsgAgreeStartDoubleRest() {
            MsgId = 200827743u;
        }

        /// <summary>
        /// extend is reset, but is_agree is not. A reused instance keeps its earlier is_agree when
        /// field 1 is absent.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        is_agree = reader.ReadInt32();
                        break;
                    // Unknown field numbers go into the lazily created Lua table, as in the other
                    // Read methods in this file.
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        public override void Write(ProtoWriter writer) {
            // Zero is not written. Because zero is also the default, a receiver decoding into a
            // fresh instance sees is_agree = 0 either way.
            if ((this.is_agree != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_agree, writer);
            }
        }
    }
    #endregion


    #region MsgNoticeNotAgreeStartDoubleRest
    /// <summary>
    /// Payload-free message. Read and Write are both empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeNotAgreeStartDoubleRest")]
    [Serializable]
    public class MsgNoticeNotAgreeStartDoubleRest : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Id shared with the MsgNoticeNotAgreeStartDoubleRest registration.
        /// </summary>
        public MsgNoticeNotAgreeStartDoubleRest() {
            MsgId = 2569259321u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgNoticeStartDoubleResult
    /// <summary>
    /// Message with a single signed field, start_time.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeStartDoubleResult")]
    [Serializable]
    public class MsgNoticeStartDoubleResult : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1, varint-encoded. 0 doubles as "absent", because Write omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int start_time;

        public MsgNoticeStartDoubleResult() {
            MsgId = 2854416037u;
        }

        /// <summary>
        /// Same decode loop as the other single-field messages: field 1 goes to start_time and
        /// every other number goes into extend.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        start_time = reader.ReadInt32();
                        break;
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        public override void Write(ProtoWriter writer) {
            // A start_time of 0 produces no bytes at all. A start_time of 1 produces 08 01.
            if ((this.start_time != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.start_time, writer);
            }
        }
    }
    #endregion


    #region MsgEndDoubleRest
    /// <summary>
    /// Payload-free message identified only by MsgId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgEndDoubleRest")]
    [Serializable]
    public class MsgEndDoubleRest : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Must match the MsgEndDoubleRest entry in Register.
        /// </summary>
        public MsgEndDoubleRest() {
            MsgId = 676099423u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgRequestRestAnswerInfo
    /// <summary>
    /// Payload-free message. Its empty Read and Write mean it carries no state beyond MsgId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRequestRestAnswerInfo")]
    [Serializable]
    public class MsgRequestRestAnswerInfo : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;

        /// <summary>
        /// Id shared with the MsgRequestRestAnswerInfo registration.
        /// </summary>
        public MsgRequestRestAnswerInfo() {
            MsgId = 1006201423u;
        }

        public override void Read(ProtoReader reader) { 
        }
        public override void Write(ProtoWriter writer) {
        }
    }
    #endregion


    #region MsgResponseRestAnswerInfo
    /// <summary>
    /// Message with five signed fields numbered 1 to 5. Each is written only when it is nonzero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgResponseRestAnswerInfo")]
    [Serializable]
    public class MsgResponseRestAnswerInfo : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Gathers any field numbered above 5, or otherwise unknown, during Read.
        /// </summary>
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1. Like the four fields after it, it has a default of 0, which Write skips.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state;
        /// <summary>
        /// Field 2, distinct from the start_time in MsgNoticeStartDoubleResult, which is field 1
        /// there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int start_time;
        /// <summary>
        /// Field 3. MsgRestAnswerQuestion, MsgNoticeFirstRestAnswerResult and
        /// MsgNoticeRestAnswerResult use the same index_id name, but as field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index_id;
        /// <summary>
        /// Field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int question_id;
        /// <summary>
        /// Field 5. MsgNoticeRestAnswerResultFinial also carries right_num, but as field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int right_num;

        public MsgResponseRestAnswerInfo() {
            MsgId = 3938338113u;
        }

        /// <summary>
        /// Each case assigns exactly one member. Fields missing from the bytes keep whatever the
        /// instance already held, because only extend is reset.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            // Field order in the input does not matter. For example, bytes carrying field 5 before
            // field 1 still set right_num and state correctly.
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        state = reader.ReadInt32();
                        break;
                    case 2:
                        start_time = reader.ReadInt32();
                        break;
                    case 3:
                        index_id = reader.ReadInt32();
                        break;
                    case 4:
                        question_id = reader.ReadInt32();
                        break;
                    case 5:
                        right_num = reader.ReadInt32();
                        break;
                    // Every number outside 1 to 5 lands in the Lua table. The first such field
                    // creates the table, and later ones are added to it.
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// Writes fields in ascending number order and skips zeros. For example, state 2, right_num
        /// 3 and the rest 0 give 08 02 28 03.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if ((this.state != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
            }
            if ((this.start_time != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.start_time, writer);
            }
            if ((this.index_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
            }
            if ((this.question_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.question_id, writer);
            }
            // Field 5 with Variant wire type gives the tag byte 0x28.
            if ((this.right_num != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.right_num, writer);
            }
        }
    }
    #endregion


    #region MsgRestAnswerQuestion
    /// <summary>
    /// Message carrying index_id and answer_id as fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRestAnswerQuestion")]
    [Serializable]
    public class MsgRestAnswerQuestion : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index_id;
        /// <summary>
        /// Field 2. A zero answer_id is not written, so it cannot be told apart from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "answer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int answer_id;

        public MsgRestAnswerQuestion() {
            MsgId = 2601683882u;
        }

        /// <summary>
        /// Decodes fields 1 and 2 into members. Other numbers go to extend, which starts null on
        /// each call.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        index_id = reader.ReadInt32();
                        break;
                    case 2:
                        answer_id = reader.ReadInt32();
                        break;
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// Both fields are optional on the wire. An instance with both zero writes nothing.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if ((this.index_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
            }
            if ((this.answer_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.answer_id, writer);
            }
        }
    }
    #endregion


    #region MsgNoticeFirstRestAnswerResult
    /// <summary>
    /// Message with a single index_id field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeFirstRestAnswerResult")]
    [Serializable]
    public class MsgNoticeFirstRestAnswerResult : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index_id;

        /// <summary>
        /// Must match the MsgNoticeFirstRestAnswerResult entry in Register.
        /// </summary>
        public MsgNoticeFirstRestAnswerResult() {
            MsgId = 3065403720u;
        }

        /// <summary>
        /// Field 1 fills index_id, and all other fields are routed into the Lua table.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        index_id = reader.ReadInt32();
                        break;
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// index_id = 0 is omitted. Any nonzero value is written as tag 08 followed by the varint.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if ((this.index_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
            }
        }
    }
    #endregion


    #region MsgNoticeRestAnswerResult
    /// <summary>
    /// Message with four signed fields: index_id, is_right, answer_id_first and answer_id_second.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeRestAnswerResult")]
    [Serializable]
    public class MsgNoticeRestAnswerResult : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// Field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index_id;
        /// <summary>
        /// Field 2. It is an int compared against zero in Write, so 0 and "absent" look the same to
        /// a receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "is_right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_right;
        /// <summary>
        /// Field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "answer_id_first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int answer_id_first;
        /// <summary>
        /// Field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "answer_id_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int answer_id_second;

        public MsgNoticeRestAnswerResult() {
            MsgId = 1712611079u;
        }

        /// <summary>
        /// Assigns fields 1 to 4 as they arrive. A field that arrives twice leaves the later value.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        index_id = reader.ReadInt32();
                        break;
                    case 2:
                        is_right = reader.ReadInt32();
                        break;
                    case 3:
                        answer_id_first = reader.ReadInt32();
                        break;
                    case 4:
                        answer_id_second = reader.ReadInt32();
                        break;
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// Each of the four fields is written only when it is nonzero, in order 1 to 4, with
        /// Variant tags 08, 10, 18 and 20.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if ((this.index_id != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
            }
            if ((this.is_right != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_right, writer);
            }
            if ((this.answer_id_first != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.answer_id_first, writer);
            }
            if ((this.answer_id_second != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.answer_id_second, writer);
            }
        }
    }
    #endregion


    #region MsgNoticeRestAnswerResultFinial
    /// <summary>
    /// Message carrying right_num as its only field, numbered 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgNoticeRestAnswerResultFinial")]
    [Serializable]
    public class MsgNoticeRestAnswerResultFinial : global::ProtoBuf.Net.Msg {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int right_num;

        /// <summary>
        /// Id shared with the MsgNoticeRestAnswerResultFinial registration.
        /// </summary>
        public MsgNoticeRestAnswerResultFinial() {
            MsgId = 1822115100u;
        }

        /// <summary>
        /// Same single-field decode as MsgNoticeFirstRestAnswerResult, storing field 1 in right_num
        /// instead.
        /// </summary>
        public override void Read(ProtoReader reader) { 
            extend = null;
            int i;
            while ((i = reader.ReadFieldHeader()) > 0) {
                switch (i) {
                    case 1:
                        right_num = reader.ReadInt32();
                        break;
                    default: {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, i);
                        } break;
                }
            }
        }
        /// <summary>
        /// A zero right_num writes no bytes. A receiver decoding into a fresh instance still reads
        /// 0.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if ((this.right_num != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.right_num, writer);
            }
        }
    }
    #endregion


    #region MsgRequestRestTransfer helper
    /// <summary>
    /// Copy and Merge do nothing, because the message declares no members for them to move. extend
    /// is not copied either.
    /// </summary>
    public class MsgRequestRestTransferHelper
    {
        public static void Copy(MsgRequestRestTransfer dest, MsgRequestRestTransfer src)
        {
        }
        public static void Merge(MsgRequestRestTransfer dest, MsgRequestRestTransfer src)
        {
        }
    }
    #endregion


    #region MsgResponseRestTransfer helper
    /// <summary>
    /// Empty helpers for a payload-free message. Calling them leaves dest unchanged.
    /// </summary>
    public class MsgResponseRestTransferHelper
    {
        public static void Copy(MsgResponseRestTransfer dest, MsgResponseRestTransfer src)
        {
        }
        public static void Merge(MsgResponseRestTransfer dest, MsgResponseRestTransfer src)
        {
        }
    }
    #endregion


    #region MsgRequestStartRest helper
    /// <summary>
    /// Empty helpers. Neither method copies extend.
    /// </summary>
    public class MsgRequestStartRestHelper
    {
        public static void Copy(MsgRequestStartRest dest, MsgRequestStartRest src)
        {
        }
        public static void Merge(MsgRequestStartRest dest, MsgRequestStartRest src)
        {
        }
    }
    #endregion


    #region MsgResponseStartRest helper
    /// <summary>
    /// Copy and merge for the single exp field.
    /// </summary>
    public class MsgResponseStartRestHelper
    {
        public static void Copy(MsgResponseStartRest dest, MsgResponseStartRest src)
        {
            dest.exp = src.exp;
        }
        /// <summary>
        /// A zero exp in src leaves dest.exp as it was. For example, dest 40 merged with src 0
        /// stays 40, and merged with src 15 becomes 15.
        /// </summary>
        public static void Merge(MsgResponseStartRest dest, MsgResponseStartRest src)
        {
            if(src.exp != 0u){
                dest.exp = src.exp;
            }
        }
    }
    #endregion


    #region MsgRequestEndRest helper
    /// <summary>
    /// Empty helpers for a payload-free message.
    /// </summary>
    public class MsgRequestEndRestHelper
    {
        public static void Copy(MsgRequestEndRest dest, MsgRequestEndRest src)
        {
        }
        public static void Merge(MsgRequestEndRest dest, MsgRequestEndRest src)
        {
        }
    }
    #endregion


    #region MsgAskStartDoubleResult helper
    /// <summary>
    /// Empty helpers. dest is left unchanged.
    /// </summary>
    public class MsgAskStartDoubleResultHelper
    {
        public static void Copy(MsgAskStartDoubleResult dest, MsgAskStartDoubleResult src)
        {
        }
        public static void Merge(MsgAskStartDoubleResult dest, MsgAskStartDoubleResult src)
        {
        }
    }
    #endregion


    #region MsgNoticeAskStartDoubleResult helper
    /// <summary>
    /// Empty helpers for a payload-free message.
    /// </summary>
    public class MsgNoticeAskStartDoubleResultHelper
    {
        public static void Copy(MsgNoticeAskStartDoubleResult dest, MsgNoticeAskStartDoubleResult src)
        {
        }
        public static void Merge(MsgNoticeAskStartDoubleResult dest, MsgNoticeAskStartDoubleResult src)
        {
        }
    }
    #endregion


    #region MsgAgreeStartDoubleRest helper
    /// <summary>
    /// Copy and merge for is_agree. Copy always overwrites it, including with zero.
    /// </summary>
    public class MsgAgreeStartDoubleRestHelper
    {
        public static void Copy(MsgAgreeStartDoubleRest dest, MsgAgreeStartDoubleRest src)
        {
            dest.is_agree = src.is_agree;
        }
        /// <summary>
        /// Merge takes is_agree only when it is nonzero, so merging a source with 0 cannot turn a
        /// nonzero is_agree back to 0.
        /// </summary>
        public static void Merge(MsgAgreeStartDoubleRest dest, MsgAgreeStartDoubleRest src)
        {
            if(src.is_agree != 0){
                dest.is_agree = src.is_agree;
            }
        }
    }
    #endregion


    #region MsgNoticeNotAgreeStartDoubleRest helper
    /// <summary>
    /// Empty helpers for a payload-free message.
    /// </summary>
    public class MsgNoticeNotAgreeStartDoubleRestHelper
    {
        public static void Copy(MsgNoticeNotAgreeStartDoubleRest dest, MsgNoticeNotAgreeStartDoubleRest src)
        {
        }
        public static void Merge(MsgNoticeNotAgreeStartDoubleRest dest, MsgNoticeNotAgreeStartDoubleRest src)
        {
        }
    }
    #endregion


    #region MsgNoticeStartDoubleResult helper
    /// <summary>
    /// Copy and merge for start_time. Copy overwrites it unconditionally.
    /// </summary>
    public class MsgNoticeStartDoubleResultHelper
    {
        public static void Copy(MsgNoticeStartDoubleResult dest, MsgNoticeStartDoubleResult src)
        {
            dest.start_time = src.start_time;
        }
        /// <summary>
        /// A source start_time of 0 is treated as unset, so dest keeps its previous value.
        /// </summary>
        public static void Merge(MsgNoticeStartDoubleResult dest, MsgNoticeStartDoubleResult src)
        {
            if(src.start_time != 0){
                dest.start_time = src.start_time;
            }
        }
    }
    #endregion


    #region MsgEndDoubleRest helper
    /// <summary>
    /// Empty helpers. dest is left unchanged.
    /// </summary>
    public class MsgEndDoubleRestHelper
    {
        public static void Copy(MsgEndDoubleRest dest, MsgEndDoubleRest src)
        {
        }
        public static void Merge(MsgEndDoubleRest dest, MsgEndDoubleRest src)
        {
        }
    }
    #endregion


    #region MsgRequestRestAnswerInfo helper
    /// <summary>
    /// Empty helpers for a payload-free message. Neither method touches extend.
    /// </summary>
    public class MsgRequestRestAnswerInfoHelper
    {
        public static void Copy(MsgRequestRestAnswerInfo dest, MsgRequestRestAnswerInfo src)
        {
        }
        public static void Merge(MsgRequestRestAnswerInfo dest, MsgRequestRestAnswerInfo src)
        {
        }
    }
    #endregion

}
