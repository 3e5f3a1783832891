/*
 * Request and response messages for a chess feature, each a subclass of ProtoBuf.Net.Msg with its
 * own Read and Write over protobuf-net's ProtoReader and ProtoWriter. Each constructor stamps the
 * instance with a MsgId, which is also passed to LuaProtoUtility when unknown field numbers are
 * stored in the per-instance extend LuaTable. Read walks field headers until the reader reports
 * zero. It routes known numbers to typed fields, and routes nested ChessPlayer, ChessInfo and
 * ChessPos values through StartSubItem and EndSubItem pairs. Write emits the known fields in
 * ascending field-number order and skips zero ints, empty strings and null sub-messages, so those
 * values never reach the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg {
    //查看棋局
    [global::ProtoBuf.ProtoContract(Name = "MsgCheckChessRequest")]
    [System.Serializable]
    public  class MsgCheckChessRequest : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1 uses the varint wire type; with TwosComplement a value such as 5 goes out as
        /// header byte 0x08 then 0x05, while any negative value is sign-extended to a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int chess_uid = default(int);
        /// <summary>
        /// Field 2; Write skips it when it is zero, so a receiver cannot tell an explicit 0 from an
        /// absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "is_look", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int is_look = default(int);
        /// <summary>
        /// Field 3, encoded like the other two ints, with header byte (3 &lt;&lt; 3) | 0 = 0x18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "fight_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int fight_id = default(int);
        /// <summary>
        /// Holds values for field numbers that no case in Read handles; it is null after any Read
        /// that met none, and Write never serializes it, so those values do not go back out.
        /// </summary>
        public XLua.LuaTable extend;
        public MsgCheckChessRequest() {
            // The same MsgId is passed to LuaProtoUtility both when extend is created and when
            // each unknown field is read into it.
            this.MsgId = 2460218860u;
        }
        public override void Read(ProtoReader reader) {
            // Reset first so a reused instance does not keep unknown-field values from an earlier
            // payload; known fields are not reset, so any field missing from this payload keeps
            // whatever value it held before.
            extend = null;
            int msgId;
            // ReadFieldHeader yields the next field number, or 0 at the end of the message or
            // current sub-item, which ends the loop; despite its name, msgId holds that field
            // number here.
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        this.is_look = reader.ReadInt32();
                        break;
                    }
                    case 3: {
                        this.fight_id = reader.ReadInt32();
                        break;
                    }
                    default: {
                        // The Lua environment is looked up only on this path, so a payload made
                        // only of known fields never touches LuaManager.
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        // The reader, the table, MsgId and the field number are all handed over,
                        // so reading the value of the unknown field is left to LuaProtoUtility.
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// An instance whose three ints are all zero writes no bytes at all.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (chess_uid != default(int)) {
                // The header combines the field number and wire type as (1 << 3) | 0 = 0x08,
                // followed by the varint value.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chess_uid, writer);
            }
            if (is_look != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_look, writer);
            }
            if (fight_id != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.fight_id, writer);
            }
        }
    }

    //棋局中的玩家
    [global::ProtoBuf.ProtoContract(Name = "ChessPlayer")]
    [System.Serializable]
    public  class ChessPlayer : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1; like every int in ChessPlayer, it is omitted from Write when zero and left
        /// unchanged by Read when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "comp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int comp = default(int);
        /// <summary>
        /// Field 2, a varint with header byte 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int playerid = default(int);
        /// <summary>
        /// Field 3 is a length-delimited UTF-8 string with header byte (3 &lt;&lt; 3) | 2 = 0x1A;
        /// it starts as "" so Write's comparison skips it until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name = "";
        /// <summary>
        /// Field 4, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int modelid = default(int);
        /// <summary>
        /// Field 5, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level = default(int);
        /// <summary>
        /// Field 6, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int time = default(int);
        /// <summary>
        /// Field 7, the last known number; higher numbers fall to the default case in Read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "headid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int headid = default(int);
        public XLua.LuaTable extend;
        public ChessPlayer() {
            // ChessPlayer has its own MsgId even when it appears only nested, because that id keys
            // its extend table.
            this.MsgId = 1217838484u;
        }
        /// <summary>
        /// When a parent message calls this inside StartSubItem, the reader is limited to the
        /// sub-message, so the loop stops at the sub-item's end rather than the parent's.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.comp = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        this.playerid = reader.ReadInt32();
                        break;
                    }
                    case 3: {
                        // ReadString replaces the previous value outright; an absent field 3
                        // leaves the old name in place.
                        this.name = reader.ReadString();
                        break;
                    }
                    case 4: {
                        this.modelid = reader.ReadInt32();
                        break;
                    }
                    case 5: {
                        this.level = reader.ReadInt32();
                        break;
                    }
                    case 6: {
                        this.time = reader.ReadInt32();
                        break;
                    }
                    case 7: {
                        this.headid = reader.ReadInt32();
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes fields 1 through 7 in order, each only when it differs from its default.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (comp != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.comp, writer);
            }
            if (playerid != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.playerid, writer);
            }
            // This is a value comparison with "", so an empty name is sent as if it were absent.
            if (name != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (modelid != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.modelid, writer);
            }
            if (level != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level, writer);
            }
            if (time != default(int)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time, writer);
            }
            if (headid != default(int)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.headid, writer);
            }
        }
    }

    //查看棋局
    [global::ProtoBuf.ProtoContract(Name = "MsgCheckChessResponse")]
    [System.Serializable]
    public  class MsgCheckChessResponse : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1, a varint int that is omitted when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int chess_uid = default(int);
        /// <summary>
        /// Starts as null; Read creates it on the first field-2 occurrence, and Write omits it
        /// while it is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "chess_player", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ChessPlayer))]
        public ChessPlayer chess_player = default(ChessPlayer);
        /// <summary>
        /// Repeated field 3 has no DefaultValue and starts as an empty list, so Read can Clear and
        /// Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "chess_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ChessInfo> chess_list = new List<ChessInfo>();
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int time = default(int);
        public XLua.LuaTable extend;
        public MsgCheckChessResponse() {
            // This MsgId differs from the request's, and Read uses it to key this response's
            // extend table.
            this.MsgId = 4158529287u;
        }
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        // StartSubItem reads the length prefix and bounds the reader so the nested
                        // Read stops at this sub-message's end; the matching EndSubItem must run
                        // before the next field so the outer limit is restored.
                        var token = ProtoReader.StartSubItem(reader);
                        // An existing instance is reused, so a second field-2 occurrence merges
                        // into it instead of replacing it, which is protobuf's rule for embedded
                        // messages.
                        if (this.chess_player == null)
                            this.chess_player = new ChessPlayer();
                        this.chess_player.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 3: {
                        // The current number is kept so TryReadFieldHeader below continues only
                        // while the next header repeats it.
                        var field_number = reader.FieldNumber;
                        // Clearing drops entries left by an earlier Read on a reused instance.
                        this.chess_list.Clear();
                        // Each pass reads one length-delimited ChessInfo into a fresh object;
                        // three consecutive field-3 entries give three passes and a list of three
                        // in wire order.
                        do {
                            var token = ProtoReader.StartSubItem(reader);
                            ChessInfo pTmp_chess_list;
                            pTmp_chess_list = new ChessInfo();
                            pTmp_chess_list.Read(reader);
                            this.chess_list.Add(pTmp_chess_list);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(field_number));
                        break;
                    }
                    case 4: {
                        this.time = reader.ReadInt32();
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fields are written in order 1, 2, 3, 4; the list contributes one entry per element.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (chess_uid != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chess_uid, writer);
            }
            // The null check stands in for the default test; a non-null but all-default
            // ChessPlayer still writes a header and a zero length.
            if (chess_player != null) {
                // Embedded messages use WireType.String, the length-delimited type, so the header
                // here is (2 << 3) | 2 = 0x12.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The token lets EndSubItem fill in the length prefix after the nested Write has
                // produced its bytes, so Start and End must stay paired around the nested Write.
                var token = ProtoWriter.StartSubItem(this.chess_player, writer);
                this.chess_player.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Each element gets its own field-3 header (unpacked repeated encoding), which matches
            // the do/while in Read; an empty list writes nothing.
            if (this.chess_list != null) {
                foreach (var item in this.chess_list) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Field 4, written last and only when non-zero.
            if (time != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time, writer);
            }
        }
    }

    //查看他人棋局
    [global::ProtoBuf.ProtoContract(Name = "MsgLookCheckChessResponse")]
    [System.Serializable]
    public  class MsgLookCheckChessResponse : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1, encoded as in the other messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int chess_uid = default(int);
        /// <summary>
        /// Field 2 holds one ChessPlayer and field 3 another; each is read, created and written
        /// independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "player_1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ChessPlayer))]
        public ChessPlayer player_1 = default(ChessPlayer);
        /// <summary>
        /// Null until field 3 arrives; while null, Write emits nothing for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "player_2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ChessPlayer))]
        public ChessPlayer player_2 = default(ChessPlayer);
        /// <summary>
        /// Repeated field 4, with the same entry layout as chess_list in MsgCheckChessResponse but
        /// under a different field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = "chess_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ChessInfo> chess_list = new List<ChessInfo>();
        public XLua.LuaTable extend;
        public MsgLookCheckChessResponse() {
            this.MsgId = 3217330430u;
        }
        /// <summary>
        /// Dispatches fields 1 to 4; the two player cases differ only in which member they fill.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        var token = ProtoReader.StartSubItem(reader);
                        // An instance is created only when none exists, so reading into a reused
                        // response merges into the earlier player_1.
                        if (this.player_1 == null)
                            this.player_1 = new ChessPlayer();
                        this.player_1.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 3: {
                        var token = ProtoReader.StartSubItem(reader);
                        if (this.player_2 == null)
                            this.player_2 = new ChessPlayer();
                        // The nested Read has its own extend, so unknown fields inside player_2
                        // land on that ChessPlayer, not on this message.
                        this.player_2.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4: {
                        // The list loop is the same as in MsgCheckChessResponse but keyed to field
                        // 4.
                        var field_number = reader.FieldNumber;
                        // Any entries from a previous Read are discarded before new ones are
                        // added.
                        this.chess_list.Clear();
                        do {
                            var token = ProtoReader.StartSubItem(reader);
                            ChessInfo pTmp_chess_list;
                            pTmp_chess_list = new ChessInfo();
                            pTmp_chess_list.Read(reader);
                            this.chess_list.Add(pTmp_chess_list);
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(field_number));
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The output order is chess_uid, player_1, player_2, then one field-4 entry per list item.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (chess_uid != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chess_uid, writer);
            }
            if (player_1 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(this.player_1, writer);
                this.player_1.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Header byte for field 3 length-delimited is (3 << 3) | 2 = 0x1A.
            if (player_2 != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(this.player_2, writer);
                this.player_2.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.chess_list != null) {
                foreach (var item in this.chess_list) {
                    // Each element repeats the field-4 header (byte 0x22) before its
                    // length-prefixed body.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    //落子
    [global::ProtoBuf.ProtoContract(Name = "MsgMoveChessmenRequest")]
    [global::System.Serializable]
    public  class MsgMoveChessmenRequest : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1, omitted when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int chess_uid = default(int);

        /// <summary>
        /// Field 2, an embedded ChessInfo that is null until read or assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "chess", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ChessInfo))]
        public ChessInfo chess = default(ChessInfo);

        /// <summary>
        /// Field 3, an embedded ChessPos with the same null-means-absent rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "pos", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ChessPos))]
        public ChessPos pos = default(ChessPos);

        public XLua.LuaTable extend;

        public MsgMoveChessmenRequest() {
            // This MsgId keys the extend table for this message's unknown fields.
            this.MsgId = 1352535499u;
        }

        /// <summary>
        /// Handles fields 1 to 3 and sends anything else to extend.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                // A single token is declared for the loop and reassigned in each nested case; each
                // case closes its own StartSubItem with EndSubItem before break.
                SubItemToken token;
                switch (msgId) {
                    case 1: {
                        this.chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        token = ProtoReader.StartSubItem(reader);
                        // A ChessInfo is created only when none exists, so repeated field-2
                        // entries merge into one object.
                        if (this.chess == null) {
                            this.chess = new ChessInfo();
                        }
                        this.chess.Read(reader);
                        ProtoReader.EndSubItem(token, reader);

                        break;
                    }
                    case 3: {
                        token = ProtoReader.StartSubItem(reader);
                        // The ChessPos is reused in the same way, keeping any of its fields that
                        // the new bytes omit.
                        if (this.pos == null) {
                            this.pos = new ChessPos();
                        }
                        this.pos.Read(reader);
                        ProtoReader.EndSubItem(token, reader);

                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes chess_uid, then chess and pos as length-prefixed sub-messages, each only when
        /// set.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (chess_uid != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chess_uid, writer);
            }
            if (chess != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem receives the instance being written; EndSubItem then backfills the
                // byte length.
                SubItemToken token = ProtoWriter.StartSubItem(this.chess, writer);
                this.chess.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (pos != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // The same Start/Write/End sequence is applied to the position, under header byte
                // 0x1A.
                SubItemToken token = ProtoWriter.StartSubItem(this.pos, writer);
                this.pos.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Seven fields arrive in one response; fields 3 and 4 are both ChessInfo sub-messages and are
    /// handled independently.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgMoveChessmenResponse")]
    [global::System.Serializable]
    public  class MsgMoveChessmenResponse : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1; zero is never sent, so a value of 0 reads back as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);

        /// <summary>
        /// Field 2, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "chess_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int chess_uid = default(int);

        /// <summary>
        /// Field 3, a nested ChessInfo that stays null unless the payload contains it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "old_chess", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ChessInfo))]
        public ChessInfo old_chess = default(ChessInfo);

        /// <summary>
        /// Field 4, also a nested ChessInfo, read into its own object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "new_chess", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ChessInfo))]
        public ChessInfo new_chess = default(ChessInfo);

        /// <summary>
        /// Field 5, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "red_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int red_time = default(int);

        /// <summary>
        /// Field 6, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "blue_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int blue_time = default(int);

        /// <summary>
        /// Field 7, the highest known number in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int status = default(int);

        public XLua.LuaTable extend;

        public MsgMoveChessmenResponse() {
            // This MsgId keys the Lua table for unknown fields.
            this.MsgId = 1377212308u;
        }

        /// <summary>
        /// Reads seven known fields; fields not present in the bytes keep their previous values on
        /// a reused instance.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                // Shared by the two sub-message cases, each of which pairs its Start and End
                // calls.
                SubItemToken token;
                switch (msgId) {
                    case 1: {
                        this.result = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        this.chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 3: {
                        token = ProtoReader.StartSubItem(reader);
                        // Created lazily, so the sub-message stays null when field 3 is absent.
                        if (this.old_chess == null) {
                            this.old_chess = new ChessInfo();
                        }
                        this.old_chess.Read(reader);
                        ProtoReader.EndSubItem(token, reader);

                        break;
                    }
                    case 4: {
                        token = ProtoReader.StartSubItem(reader);
                        // The same lazy creation is used for field 4; the two objects never share
                        // state.
                        if (this.new_chess == null) {
                            this.new_chess = new ChessInfo();
                        }
                        this.new_chess.Read(reader);
                        ProtoReader.EndSubItem(token, reader);

                        break;
                    }
                    case 5: {
                        this.red_time = reader.ReadInt32();
                        break;
                    }
                    case 6: {
                        this.blue_time = reader.ReadInt32();
                        break;
                    }
                    case 7: {
                        this.status = reader.ReadInt32();
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For example, result = 1 and chess_uid = 7 with every other field at its default write
        /// the four bytes 08 01 10 07.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (result != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (chess_uid != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chess_uid, writer);
            }
            // Header 0x1A, then the length and the nested bytes.
            if (old_chess != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.old_chess, writer);
                this.old_chess.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Header 0x22 for field 4 length-delimited.
            if (new_chess != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.new_chess, writer);
                this.new_chess.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Fields 5 to 7 follow the sub-messages, matching ascending field-number order.
            if (red_time != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.red_time, writer);
            }
            if (blue_time != default(int)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.blue_time, writer);
            }
            if (status != default(int)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.status, writer);
            }
        }
    }
    //请求聊天
    [global::ProtoBuf.ProtoContract(Name = "MsgChessChatRequest")]
    [global::System.Serializable]
    public  class MsgChessChatRequest : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int receive_id = default(int);
        /// <summary>
        /// Field 2, a varint int; both fields are skipped in Write when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "chat_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_id = default(int);
        public XLua.LuaTable extend;

        public MsgChessChatRequest() {
            // This MsgId identifies the message and keys its extend table.
            this.MsgId = 1665548927u;
        }

        /// <summary>
        /// Reads the two known ints and stores everything else in extend.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.receive_id = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        // Assigns the same member as this.chat_id.
                        chat_id = reader.ReadInt32();
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// An instance whose two ints are both zero serializes to an empty body.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (receive_id != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.receive_id, writer);
            }
            if (chat_id != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chat_id, writer);
            }
        }
    }
    //聊天
    [global::ProtoBuf.ProtoContract(Name = "MsgChessChatResponse")]
    [global::System.Serializable]
    public  class MsgChessChatResponse : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// The only known field is number 1, so any other number goes into extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "chat_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int chat_id = default(int);
        public XLua.LuaTable extend;

        public MsgChessChatResponse() {
            // This MsgId differs from the chat request's.
            this.MsgId = 2653501518u;
        }

        /// <summary>
        /// Reads field 1 and sends every other field number to the Lua table.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.chat_id = reader.ReadInt32();
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When chat_id is zero, nothing is written.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (chat_id != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.chat_id, writer);
            }
        }
    }

    //棋局结果
    [global::ProtoBuf.ProtoContract(Name = "MsgChessResultResponse")]
    [global::System.Serializable]
    public  class MsgChessResultResponse : global::ProtoBuf.Net.Msg {
        /// <summary>
        /// Field 1, a varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
        /// <summary>
        /// Repeated field 2, with each element a length-delimited ChessInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = "chess_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ChessInfo> chess_list = new List<ChessInfo>();
        public XLua.LuaTable extend;

        public MsgChessResultResponse() {
            // This MsgId keys this message's extend table.
            this.MsgId = 3543277883u;
        }

        /// <summary>
        /// Handles field 1 and the field-2 run; the default case collects the rest.
        /// </summary>
        public override void Read(ProtoReader reader) {
            extend = null;
            int msgId;
            while ((msgId = reader.ReadFieldHeader()) > 0) {
                switch (msgId) {
                    case 1: {
                        this.result = reader.ReadInt32();
                        break;
                    }
                    case 2: {
                        // The field number is saved so the loop stops once a header other than 2
                        // appears.
                        var field_number = reader.FieldNumber;
                        // Entries from an earlier Read on this instance are removed before new
                        // ones are added.
                        this.chess_list.Clear();
                        do {
                            var token = ProtoReader.StartSubItem(reader);
                            ChessInfo pTmp_chess_list;
                            pTmp_chess_list = new ChessInfo();
                            pTmp_chess_list.Read(reader);
                            this.chess_list.Add(pTmp_chess_list);
                            // EndSubItem runs before TryReadFieldHeader so the reader is back at
                            // the outer level when the next header is checked.
                            ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(field_number));
                        break;
                    }
                    default: {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, msgId);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes result first, then one field-2 entry per ChessInfo in list order.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (result != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            // A null list is skipped rather than enumerated; an empty list also writes nothing.
            if (this.chess_list != null) {
                foreach (var item in this.chess_list) {
                    // Each element gets its own header byte (2 << 3) | 2 = 0x12 before its
                    // length-prefixed body.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}
