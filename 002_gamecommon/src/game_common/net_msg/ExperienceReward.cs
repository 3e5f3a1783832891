/*
 * Holds a message with one integer field, id, and reads it from a protobuf stream in one of two
 * ways: a full read, or a sync update that records which fields changed. Tags other than 1 are
 * read into a Lua table named extend through LuaProtoUtility. Write emits only id, so anything
 * held in extend is not written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using game_common.net_msg;


namespace game_common.net_msg
{
    [global::System.Serializable][global::ProtoBuf.ProtoContract(Name = @"ExperienceReward")]
    public  class ExperienceReward : global::ProtoBuf.Net.SyncObject
    {

        public ExperienceReward()
        {
            // Each instance gets this fixed MsgId, which is passed to the Lua helpers when the
            // table is created and with each unknown field.
            MsgId = 2508371562;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id;

        public XLua.LuaTable extend;
        
        /// <summary>
        /// Reads tags until ReadFieldHeader returns 0 at the end of the message and adds the name
        /// of each field read to mUpdateFieldFlag. DispatchFieldUpdate is then called once, after
        /// the whole message. extend is not cleared here, so unknown fields build up across syncs.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {                    
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch(tag)
                {     
                    case 1:        
                        id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("id");
                        continue;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend)
                        {
          					extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator,MsgId);   
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag, mUpdateFieldFlag);    
                        continue;                                                   
                }
            DispatchFieldUpdate();
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {      
            // Unlike the sync path, a full read drops any earlier Lua table. id keeps its old
            // value when tag 1 is absent.
            this.extend = null;                                      
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch(tag)
                {     
                    case 1:        
                        id = reader.ReadInt32();
                        continue;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
          					extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);   
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                        
                      continue;                                                   
                }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        { 
            // Zero is the proto default and is omitted. A full read of the output then leaves the
            // reader's id unchanged.
            if(id != 0)                      
            { 
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
            }                  
        }
    }
}
