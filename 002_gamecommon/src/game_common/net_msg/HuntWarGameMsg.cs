/*
 * Defines the hunt war request, response and sync messages, each a protobuf-net message with its
 * own Read and Write. Read walks field headers until a non-positive tag, decodes known field
 * numbers into fields, and hands unknown numbers to LuaProtoUtility, which fills a Lua table in
 * extend created on first use. Write emits a scalar only when it differs from its default, and
 * each list element as a separate length-delimited entry. Nested SyncHuntWarCondiPlayerInfo
 * elements are read and written through their own Read and Write, between StartSubItem and
 * EndSubItem. Each constructor's MsgId equals the id HuntWarGameMsg_register registers for that
 * type.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{
    //攻击守护神
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestAttackPatronSaint")]
    public class MsgRequestAttackPatronSaint : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects every field other than monster_uid and team_leader_player_id. Only the default
        /// branch of Read fills it.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_uid = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"team_leader_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_leader_player_id = default(int);
    
        public MsgRequestAttackPatronSaint()
        {
    
            // The same number is passed for this type in HuntWarGameMsg_register, so the two must
            // be kept identical.
            MsgId = 2717344393;
        }
        public override void Read(ProtoReader reader)
        {
            // Cleared first, so extension data from an earlier Read on this instance is dropped.
            // The scalar fields are not cleared, so a field absent from the stream keeps its
            // current value.
            this.extend = null;
            while (true)
            {
                // ReadFieldHeader yields the next field number. Zero or less ends the loop, either
                // at end of input or at the end of an enclosing sub-item.
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        // Field 1 is read as an unsigned 32-bit varint, matching the uint field
                        // and the WriteUInt32 call in Write.
                        this.monster_uid = reader.ReadUInt32();
                    break;
                    case 2:
                        this.team_leader_player_id = reader.ReadInt32();
                    break;
                    default:
                        // Any other field number goes to ReadFieldItem with its tag and MsgId. The
                        // Lua table is created only when the first such field shows up, so a
                        // message with only known fields leaves extend null.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // Zero is the default and is not written. A reader then keeps monster_uid at 0, so a
            // sent 0 cannot be told apart from an absent field.
            if (monster_uid != default(uint))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(monster_uid, writer);
		    }
            // Field 2 is written after field 1. Read accepts them in either order because it
            // switches on each tag.
            if (team_leader_player_id != default(int))
		    {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(team_leader_player_id, writer);
		    }
        }
    }
    
    //攻击守护神返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseAttackPatronSaint")]
    public class MsgResponseAttackPatronSaint : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// A reply carrying a single result code in field 1. Any other field number is passed to
        /// the Lua extension table.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
    
        public MsgResponseAttackPatronSaint()
        {
    
            MsgId = 1372431116;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // A result of 0 is not written, so an empty body reads back as result 0.
            if (result != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
		    }
        }
    }
    
    //保护守护神
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestProtectPatronSaint")]
    public class MsgRequestProtectPatronSaint : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Carries only monster_uid, so its Read has a single known case.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_uid = default(uint);
    
        public MsgRequestProtectPatronSaint()
        {
    
            MsgId = 216413332;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.monster_uid = reader.ReadUInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // Because zero is omitted, a request with monster_uid 0 has an empty body.
            if (monster_uid != default(uint))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(monster_uid, writer);
		    }
        }
    }
    
    //保护守护神返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseProtectPatronSaint")]
    public class MsgResponseProtectPatronSaint : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Same field layout as MsgResponseAttackPatronSaint. Only the MsgId set in the constructor
        /// differs.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
    
        public MsgResponseProtectPatronSaint()
        {
    
            MsgId = 2445572602;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            if (result != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
		    }
        }
    }
    
    //玩家攻击猎人
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestAttackHunter")]
    public class MsgRequestAttackHunter : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// attacked_player_id is a uint here, while player ids in SyncHuntWarCondiPlayerInfo and
        /// PlayerHuntWarData are int. It is read with ReadUInt32 and written with WriteUInt32.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"attacked_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint attacked_player_id = default(uint);
    
        public MsgRequestAttackHunter()
        {
    
            MsgId = 3999448978;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.attacked_player_id = reader.ReadUInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // A target id of 0 is omitted, so the receiver sees the same value whether 0 was sent
            // or the field was absent.
            if (attacked_player_id != default(uint))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(attacked_player_id, writer);
		    }
        }
    }
    
    //玩家攻击猎人返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseAttackHunter")]
    public class MsgResponseAttackHunter : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// A result-only reply. Its Read and Write follow the same pattern as the other response
        /// classes in this file.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
    
        public MsgResponseAttackHunter()
        {
    
            MsgId = 521496521;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            if (result != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
		    }
        }
    }

    //登陆进入猎场
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgEnterHuntWarScene")]
    public class MsgEnterHuntWarScene : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        
        public MsgEnterHuntWarScene()
        {
    
            MsgId = 2037770838;
        }
        /// <summary>
        /// This message has no fields. Read consumes nothing from the reader and Write emits
        /// nothing, so the body is empty and the message is identified only by its MsgId.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    
    //获取参加猎场资格信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetJoinHuntWarCondi")]
    public class MsgRequestGetJoinHuntWarCondi : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        
        public MsgRequestGetJoinHuntWarCondi()
        {
    
            MsgId = 541565888;
        }
        /// <summary>
        /// Also field-less, like MsgEnterHuntWarScene: Read and Write leave the stream untouched.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {
        }
    }
    
    //同步玩家信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SyncHuntWarCondiPlayerInfo")]
    public class SyncHuntWarCondiPlayerInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Used both as a standalone message and as the element type of the
        /// not_has_condi_player_list fields below. When nested, its Read runs inside a sub-item and
        /// stops where that sub-item ends.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";
    
        public SyncHuntWarCondiPlayerInfo()
        {
    
            MsgId = 4289831485;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                    break;
                    case 2:
                        // Field 2 is a length-delimited string read with ReadString. Read does not
                        // check the wire type against a schema.
                        this.player_name = reader.ReadString();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            if (player_id != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_id, writer);
		    }
            // An empty name is skipped, so "" reads back as the field's initial "" value.
            if (player_name != "")
		    {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(player_name, writer);
		    }
        }
    }
    
    //返回是否有资格
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetJoinHuntWarCondi")]
    public class MsgResponseGetJoinHuntWarCondi : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// A reply with has_condi in field 1 and, in field 2, zero or more players, each encoded as
        /// a SyncHuntWarCondiPlayerInfo.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"has_condi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_condi = default(int);
        [global::ProtoBuf.ProtoMember(2, Name = @"not_has_condi_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SyncHuntWarCondiPlayerInfo> not_has_condi_player_list = new global::System.Collections.Generic.List<SyncHuntWarCondiPlayerInfo>();
    
        public MsgResponseGetJoinHuntWarCondi()
        {
    
            MsgId = 2328939986;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.has_condi = reader.ReadInt32();
                    break;
                    case 2:
                        // num1 holds the current field number (2), so TryReadFieldHeader continues
                        // the loop only while the next header is another list element.
                        int num1 = reader.FieldNumber;
                        not_has_condi_player_list.Clear();
                        do
			            {
                            // StartSubItem bounds the reader to this element's length prefix, so
                            // the nested Read stops at the element's end. EndSubItem, given the
                            // same token, must run before the next header is read.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new instance is made for each element. Its Read resets its own
                            // extend and fills its fields, and the instance is then appended to
                            // the list.
                            global::game_common.net_msg.SyncHuntWarCondiPlayerInfo local = new global::game_common.net_msg.SyncHuntWarCondiPlayerInfo();
                            local.Read(reader);
                            not_has_condi_player_list.Add(local);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
			            }
                        while (reader.TryReadFieldHeader(num1));
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            if (has_condi != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(has_condi, writer);
		    }
            // The list is copied to a local and null-checked. A null list writes nothing for field
            // 2, while has_condi is still written.
            System.Collections.Generic.List<global::game_common.net_msg.SyncHuntWarCondiPlayerInfo> l_not_has_condi_player_list = this.not_has_condi_player_list;
            if (l_not_has_condi_player_list != null)
            {
                foreach (global::game_common.net_msg.SyncHuntWarCondiPlayerInfo i in l_not_has_condi_player_list)
                {
                    // WireType.String is protobuf's length-delimited wire type, used here for the
                    // nested message. EndSubItem completes the element's length prefix after
                    // i.Write has written its fields.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    
    //提升参加猎杀之战资格
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestBuyHuntWarJoinCondi")]
    public class MsgRequestBuyHuntWarJoinCondi : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        /// <summary>
        /// The only field uses number 2, the same number this list has in
        /// MsgResponseGetJoinHuntWarCondi. No field 1 is defined, so field-1 data in the stream
        /// goes to the default case and into extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"not_has_condi_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SyncHuntWarCondiPlayerInfo> not_has_condi_player_list = new global::System.Collections.Generic.List<SyncHuntWarCondiPlayerInfo>();
    
        public MsgRequestBuyHuntWarJoinCondi()
        {
    
            MsgId = 3348695003;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 2:
                        int num1 = reader.FieldNumber;
                        // Cleared at the start of the run of field-2 entries, before the elements
                        // are appended.
                        not_has_condi_player_list.Clear();
                        do
			            {
                            // Same sub-item pattern as in MsgResponseGetJoinHuntWarCondi: each
                            // element is bounded, read into a fresh SyncHuntWarCondiPlayerInfo,
                            // then closed with EndSubItem.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::game_common.net_msg.SyncHuntWarCondiPlayerInfo local = new global::game_common.net_msg.SyncHuntWarCondiPlayerInfo();
                            local.Read(reader);
                            not_has_condi_player_list.Add(local);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
			            }
                        while (reader.TryReadFieldHeader(num1));
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            System.Collections.Generic.List<global::game_common.net_msg.SyncHuntWarCondiPlayerInfo> l_not_has_condi_player_list = this.not_has_condi_player_list;
            if (l_not_has_condi_player_list != null)
            {
                foreach (global::game_common.net_msg.SyncHuntWarCondiPlayerInfo i in l_not_has_condi_player_list)
                {
                    // Each element gets its own field-2 header and length prefix, which is the
                    // layout the do/while in Read consumes.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}
