/*
 * Defines a protobuf message describing a player's appearance (model id, an optional nested
 * DyeData, wing id and weapon model id), together with its registration and copy/merge helpers.
 * Register ties the message id to a creator, and the constructor stamps the same id into MsgId.
 * Read decodes a stream into the fields. SyncReadFromStream also records the name of each field it
 * touched in mUpdateFieldFlag and calls DispatchFieldUpdate once the message is consumed. Field
 * numbers other than 1–4 go into a lazily created Lua table, and Write emits only fields that
 * differ from zero or null.
 */
using System;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg{ 
    public class PlayerAppearance_register{
        /// <summary>
        /// Maps the numeric id to a PlayerAppearanceData creator; the id must stay equal to the
        /// MsgId set in the constructor.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<PlayerAppearanceData>(4050860330u);
        }
    }
    [Serializable, ProtoContract(Name = @"PlayerAppearanceData")]
    public class PlayerAppearanceData : SyncObject
    {
        /// <summary>
        /// Holds fields with unrecognised numbers, created through the Lua environment the first
        /// time one is seen; it stays null when every field number is 1–4.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int model_id;
        [ProtoMember(2, IsRequired = false, Name = @"cur_dye", DataFormat = DataFormat.Default), DefaultValue(null)]
        public DyeData cur_dye;
        [ProtoMember(3, IsRequired = false, Name = @"wing_id", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int wing_id;
        [ProtoMember(4, IsRequired = false, Name = @"weapon_model_id", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int weapon_model_id;
        public PlayerAppearanceData() 
        {
            MsgId  = 4050860330u;
        }
        /// <summary>
        /// Updates the object in place: extend is not cleared, and fields absent from the stream
        /// keep their earlier values, so only fields present in the stream are marked as updated.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            int fieldNum;
            // ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop.
            while ((fieldNum = reader.ReadFieldHeader())>0)
            {
                switch(fieldNum)
                {
                    case 1:model_id = reader.ReadInt32();this.mUpdateFieldFlag.Add("model_id");break;
                    case 2:
                        SubItemToken token_cur_dye = ProtoReader.StartSubItem(reader);
                        // An existing cur_dye is reused, so its nested sync read updates that
                        // instance rather than replacing it.
                        if(cur_dye == null) cur_dye = new DyeData();
                        cur_dye.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(token_cur_dye, reader);
                        this.mUpdateFieldFlag.Add("cur_dye");
                        break;
                    case 3:wing_id = reader.ReadInt32();this.mUpdateFieldFlag.Add("wing_id");break;
                    case 4:weapon_model_id = reader.ReadInt32();this.mUpdateFieldFlag.Add("weapon_model_id");break;
                    // Any other field number, for example 5, is handed to the Lua side together
                    // with mUpdateFieldFlag, so it is stored in extend instead of being skipped.
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null){
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,this.MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,this.MsgId,fieldNum,this.mUpdateFieldFlag);break;
                }
            }
            // Runs after the loop, so every field name collected during this read is in
            // mUpdateFieldFlag before dispatch.
            DispatchFieldUpdate();
        }
        public override void Read(ProtoReader reader)
        {
            // extend is reset so unknown fields from a previous read do not carry over, but fields
            // 1–4 are not reset and keep their values when absent from the stream.
            extend = null;
            int fieldNum;
            while ((fieldNum = reader.ReadFieldHeader())>0)
            {
                switch(fieldNum)
                {
                    case 1:model_id = reader.ReadInt32();break;
                    case 2:
                        SubItemToken token_cur_dye = ProtoReader.StartSubItem(reader);
                        if(cur_dye == null) cur_dye = new DyeData();
                        cur_dye.Read(reader);
                        ProtoReader.EndSubItem(token_cur_dye, reader);
                        break;
                    case 3:wing_id = reader.ReadInt32();break;
                    case 4:weapon_model_id = reader.ReadInt32();break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null){
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,this.MsgId,fieldNum);break;
                }
            }
        }
        /// <summary>
        /// A field equal to 0 (or a null cur_dye) is not written, so on the wire it looks the same
        /// as never set; extend is not written back.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(model_id != (int)0) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);ProtoWriter.WriteInt32((Int32)model_id, writer);}
            if(cur_dye != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The nested DyeData is written as a length-delimited sub-item between
                // StartSubItem and EndSubItem.
                SubItemToken token_cur_dye = ProtoWriter.StartSubItem(cur_dye, writer);
                this.cur_dye.Write(writer);
                ProtoWriter.EndSubItem(token_cur_dye, writer);
            }
            if(wing_id != (int)0) {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);ProtoWriter.WriteInt32((Int32)wing_id, writer);}
            if(weapon_model_id != (int)0) {ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);ProtoWriter.WriteInt32((Int32)weapon_model_id, writer);}
        }
    }
    public class PlayerAppearanceDataHelper{
        /// <summary>
        /// Overwrites every field of dest, including clearing dest.cur_dye when src has none; an
        /// existing dest.cur_dye is reused and copied into.
        /// </summary>
        public static void Copy(PlayerAppearanceData dest, PlayerAppearanceData src)
        {
            dest.model_id = src.model_id;
            if (src.cur_dye == null)
            {
                dest.cur_dye = null;
            }
            else
            {
                if(dest.cur_dye == null)
                {
                    dest.cur_dye = new DyeData();
                }
                DyeDataHelper.Copy(dest.cur_dye,src.cur_dye);
            }
            dest.wing_id = src.wing_id;
            dest.weapon_model_id = src.weapon_model_id;
        }
        /// <summary>
        /// Zero or null in src means "keep dest": with src.wing_id 0 and dest.wing_id 7, dest stays
        /// 7, so Merge can never reset a field to 0.
        /// </summary>
        public static void Merge(PlayerAppearanceData dest, PlayerAppearanceData src)
        {
            if(src.model_id != (int)0)dest.model_id = src.model_id;
            if (src.cur_dye != null)
            {
                if(dest.cur_dye == null)
                {
                    dest.cur_dye = new DyeData();
                }
                DyeDataHelper.Merge(dest.cur_dye,src.cur_dye);
            }
            if(src.wing_id != (int)0)dest.wing_id = src.wing_id;
            if(src.weapon_model_id != (int)0)dest.weapon_model_id = src.weapon_model_id;
        }
    }
}
